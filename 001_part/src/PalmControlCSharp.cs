using UnityEngine;

public class PalmControlCSharp : MonoBehaviour {


	private PuppyControlScene01CSharp player;
	private Vector3 newpos;
	private float dis;
	private Transform myTransform;
	
	void  Start (){
		myTransform = transform;
		// Find the player
		player = FindObjectOfType (typeof (PuppyControlScene01CSharp)) as PuppyControlScene01CSharp;
		// Set the first position
		newpos = myTransform.position;
		// Palms jump ahead by 42 once the player is 21 above them; the comment on the trigger
		// gives the reason.
		newpos.y += 42;
	}
	
	void  Update (){
		// The distance between the player & this floor
		dis = player.Target().y - transform.position.y;
		// If the player gets far away
		if(dis > 21){
			// Set the pos, so to make it create endless effect
			// 21 instead of 42 for saving correction
			myTransform.position = new Vector3(myTransform.position.x,newpos.y,myTransform.position.z);
			// Set new position
			newpos = myTransform.position;
			newpos.y += 42;
		}
	}
}
