/*
 * Each physics step applies an opposite velocity change on every local axis whose flag is false,
 * cancelling motion there; for example, zMotion false zeroes the local z speed.
 */
using UnityEngine;

[AddComponentMenu("Physics/Constrain Motion")]
[System.Serializable]
public class ConstrainMotion : MonoBehaviour
{

	public bool xMotion = true;
	public bool yMotion = true;
	public bool zMotion = true;

	public virtual void FixedUpdate()
	{
		var relativeVelocity = transform.InverseTransformDirection(GetComponent<Rigidbody>().velocity);
		if (!xMotion)
			relativeVelocity.x = 0;
		if (!yMotion)
			relativeVelocity.y = 0;
		if (!zMotion)
			relativeVelocity.z = 0;
		GetComponent<Rigidbody>().AddRelativeForce(-relativeVelocity, ForceMode.VelocityChange);
	}

	public virtual void Main()
	{
	}
}
