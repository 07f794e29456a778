using UnityEngine;

public class FloorControlScene07CSharp : MonoBehaviour {

	private PuppyControlScene07CSharp player;
	private Vector3 newpos;
	private float dis;
	private Transform myTransform;
	
	void  Start (){
		myTransform = transform;
		// Find the player
		player = FindObjectOfType (typeof (PuppyControlScene07CSharp)) as PuppyControlScene07CSharp;
		// Set the first position
		newpos = myTransform.position;
		newpos.x += 60;
	}
	
	void  Update (){
		// The distance between the player & this floor
		dis = player.Target().x - transform.position.x;
		// If the player gets far away
		if(dis > 30){
			// Set the pos, so to make it create endless effect
			myTransform.position = new Vector3(newpos.x,myTransform.position.y,myTransform.position.z);
			// Set new position
			newpos = myTransform.position;
			// The same 60-unit step as the first slot, but the jump waits until the player is 30
			// past this floor.
			newpos.x += 60;
		}
	}
}
