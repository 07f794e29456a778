using System;
using UnityEngine;

/// <summary>
/// Same scheme as the scene-04 floor, but the piece moves once the player is 30 units past it and
/// each step is 60 units.
/// </summary>
[Serializable]
public class FloorControlScene07 : MonoBehaviour
{
	private PuppyControlScene07 player;

	private Vector3 newpos;

	private float dis;

	private Transform myTransform;

	public virtual void Start()
	{
		myTransform = transform;
		UnityEngine.Object @object = FindObjectOfType(typeof(PuppyControlScene07));
		player = (PuppyControlScene07)@object;
		Vector3 vector = myTransform.position;
		newpos = vector;
		// Step is 60, e.g. a piece at x = 0 first moves to 60.
		float x = newpos.x + 60f;
		newpos.x = x;
	}

	public virtual void Update()
	{
		Vector3 vector = player.Target();
		float x = vector.x;
		Vector3 vector2 = transform.position;
		float x2 = vector2.x;
		dis = x - x2;
		if (!(dis <= 30f))
		{
			Vector3 vector3 = myTransform.position;
			vector3.x = newpos.x;
			myTransform.position = vector3;
			// The next target builds on the current position: 60 leads to 120.
			newpos = myTransform.position;
			float x4 = newpos.x + 60f;
			newpos.x = x4;
		}
	}

	public virtual void Main()
	{
	}
}
