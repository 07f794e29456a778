using UnityEngine;
using System.Collections;

public class OnClickPurchasedOk : MonoBehaviour {
	
	public Transform ItemToPlace;
	public GameObject ParentWindow;
	public string ItemName;
	
	public DogHouseControlCSharp CurDogHouseController;
	
	
	void OnClick()
	{
		// Detaching first makes the saved position and rotation world values, no longer relative
		// to the window.
		ItemToPlace.parent = null;
		ItemToPlace.tag = ItemName;
		// The wait inside the coroutine lets the detach and tag take effect before the transform
		// is read.
		StartCoroutine(SetCurrentItemTrans());
		
		// The 0.5 second delay outlasts the 0.1 second wait, so the coroutine finishes before this
		// window goes.
		Destroy (ParentWindow , 0.5f);
	}
	
	IEnumerator SetCurrentItemTrans()
	{
		yield return new WaitForSeconds(0.1f);
		// Position and rotation are joined into one string for the controller, five decimals each
		// so the reloaded pose matches the placed one.
		string str = ItemToPlace.position.ToString("F5") + ItemToPlace.rotation.ToString("F5");
		
		print("Inside OnClickPurchaseOk s: " + str);
		CurDogHouseController.SetCurrentItemTrans(str ,ItemToPlace);
	}
	
}
