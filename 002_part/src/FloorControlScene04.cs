using System;
using UnityEngine;

/// <summary>
/// Keeps a floor piece ahead of the player: once the player is more than 19 units past it, the
/// piece jumps 40 units forward.
/// </summary>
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
		UnityEngine.Object @object = FindObjectOfType(typeof(PuppyControlScene04));
		player = (PuppyControlScene04)@object;
		Vector3 vector = myTransform.position;
		newpos = vector;
		// Next spot is one 40-unit step ahead, e.g. a piece at x = 0 moves to 40.
		float x = newpos.x + 40f;
		newpos.x = x;
	}

	public virtual void Update()
	{
		Vector3 vector = player.Target();
		float x = vector.x;
		Vector3 vector2 = transform.position;
		float x2 = vector2.x;
		dis = x - x2;
		// Checked once per frame, so the piece moves at most one step per frame even if the player
		// is far ahead.
		if (!(dis <= 19f))
		{
			Vector3 vector3 = myTransform.position;
			vector3.x = newpos.x;
			myTransform.position = vector3;
			// The next target is based on the spot just reached: 40 leads to 80, and so on.
			newpos = myTransform.position;
			float x4 = newpos.x + 40f;
			newpos.x = x4;
		}
	}

	public virtual void Main()
	{
	}
}
