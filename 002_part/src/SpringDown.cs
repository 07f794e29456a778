/*
 * Lowers this object 0.1 units when any collision begins and raises it 0.1 when one ends, so each
 * enter-exit pair leaves it where it started.
 */
using System;
using UnityEngine;

[Serializable]
public class SpringDown : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision collision)
	{
		springDown();
	}

	public virtual void OnCollisionExit(Collision collision)
	{
		springUp();
	}

	public virtual void springDown()
	{
		Vector3 position = transform.position;
		position.y -= 0.1f;
		transform.position = position;
	}

	public virtual void springUp()
	{
		Vector3 position = transform.position;
		position.y += 0.1f;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
