/*
 * Spins the object about its local z at 100 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class CoinControl : MonoBehaviour
{

	public virtual void Update()
	{
		transform.Rotate(Vector3.forward * Time.deltaTime * 100);
	}

	public virtual void Main()
	{
	}
}
