/*
 * Destroys its game object ten seconds after Start runs.
 */
using UnityEngine;
using System;

[System.Serializable]
public class DestroyInTime : MonoBehaviour
{

	private int time;

	public virtual void Start()
	{
		time = 10;
		Destroy(gameObject, time);
	}

	public virtual void Main()
	{
	}
}
