/*
 * Keeps a floor tile ahead of the scene-04 puppy. Once the puppy's target is more than 19 units
 * past the tile, the tile jumps 40 units forward along x.
 */
using System;
using UnityEngine;

[Serializable]
public class FloorControlScene04 : MonoBehaviour
{
	private PuppyControlScene04 player;

	private Vector3 newpos;

	private float dis;

	private Transform myTransform;

	public virtual void Start()
	{
		myTransform = transform;
		player = (PuppyControlScene04)FindObjectOfType(typeof(PuppyControlScene04));
		newpos = myTransform.position;
		newpos.x += 40f;
	}

	public virtual void Update()
	{
		dis = player.Target().x - transform.position.x;
		// Example: a tile at x 0 with the target at 20 moves to 40.
		if (dis > 19f)
		{
			Vector3 position = myTransform.position;
			position.x = newpos.x;
			myTransform.position = position;
			newpos = myTransform.position;
			newpos.x += 40f;
		}
	}

	public virtual void Main()
	{
	}
}
