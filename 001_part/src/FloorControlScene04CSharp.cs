using UnityEngine;

public class FloorControlScene04CSharp : MonoBehaviour {

	private PuppyControlScene04CSharp player;
	private Vector3 newpos;
	private float dis;
	private Transform myTransform;
	
	void  Start (){
		myTransform = transform;
		// Find the player
		player = FindObjectOfType (typeof (PuppyControlScene04CSharp)) as PuppyControlScene04CSharp;
		// Set the first position
		newpos = myTransform.position;
		// Next slot is 60 units along x; the floor jumps ahead by that much each time it falls
		// behind.
		newpos.x += 60;
	}
	
	void  Update (){
		// The distance between the player & this floor
		dis = player.Target().x - transform.position.x;
		// If the player gets far away
		if(dis > 19){
			// Set the pos, so to make it create endless effect
			// 19 instead of 20 for saving correction
			myTransform.position = new Vector3(newpos.x,myTransform.position.y,myTransform.position.z);
			// Set new position
			newpos = myTransform.position;
			// Each jump moves the floor 60 further along x, so a set of floors spaced 20 apart
			// keeps repeating ahead of the player.
			newpos.x += 60;
		}
	}
}
