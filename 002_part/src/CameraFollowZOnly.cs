/*
 * Each frame rolls the object about its local z by 1.3 degrees per unit of device y tilt, ignoring
 * readings within 0.01.
 */
using UnityEngine;

[System.Serializable]
public class CameraFollowZOnly : MonoBehaviour
{

	private float steercamera;

	public virtual void Update()
	{
		steercamera = Input.acceleration.y * 1.3f;
		if (Mathf.Abs(Input.acceleration.y) > 0.01f)
			transform.rotation = transform.rotation * Quaternion.Euler(0, 0, steercamera);
	}

	public virtual void Main()
	{
	}
}
