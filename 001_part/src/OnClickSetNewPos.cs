/*
 * Confirms a moved item: a click detaches and retags it, then after 0.1 s sends its position and
 * rotation as one five-decimal string to the controller. The window is destroyed after 0.5 s, once
 * that report has gone.
 */
using UnityEngine;
using System.Collections;

public class OnClickSetNewPos : MonoBehaviour {
	
	public Transform ItemToPlace;
	public GameObject ParentWindow;
	
	public DogHouseControlCSharp CurDogHouseController;
	
	public string ItemTag;
	
	
	void OnClick()
	{
		ItemToPlace.parent = null;
		ItemToPlace.tag = ItemTag;
		StartCoroutine(SetCurrentItemTrans());
		
		Destroy (ParentWindow , 0.5f);
	}
	
	IEnumerator SetCurrentItemTrans()
	{
		yield return new WaitForSeconds(0.1f);
		string str = ItemToPlace.position.ToString("F5") + ItemToPlace.rotation.ToString("F5");
		
		print("Inside OnClickSetNewPos s: " + str);
		CurDogHouseController.SetDragableItemNewTrans(str);
	}
	
}
