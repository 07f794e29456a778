/*
 * Keeps a floor tile ahead of the scene-07 puppy. Once the puppy's target is more than 30 units
 * past the tile, the tile jumps 60 units forward along x.
 */
using System;
using UnityEngine;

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
		player = (PuppyControlScene07)FindObjectOfType(typeof(PuppyControlScene07));
		newpos = myTransform.position;
		newpos.x += 60f;
	}

	public virtual void Update()
	{
		dis = player.Target().x - transform.position.x;
		// Example: a tile at x 0 with the target at 31 moves to 60.
		if (dis > 30f)
		{
			Vector3 position = myTransform.position;
			position.x = newpos.x;
			myTransform.position = position;
			newpos = myTransform.position;
			newpos.x += 60f;
		}
	}

	public virtual void Main()
	{
	}
}
