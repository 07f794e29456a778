/*
 * Start seeds the angle from the item's z rotation, and each click adds 15 degrees, so 350 becomes
 * 365, which is the same as 5.
 */
using UnityEngine;

public class OnClickPurchasedRotate : MonoBehaviour {
	
	
	public Transform ItemToPlace;
	
	float RotateDir;
	// Use this for initialization
	void Start () {
		
		if(ItemToPlace != null)
		{
			RotateDir = ItemToPlace.localEulerAngles.z;
		}
		
			
	}
	
	
	void OnClick()
	{
		RotateDir += 15;
		ItemToPlace.localRotation = Quaternion.Euler(0,0,RotateDir);
	}
}
