/*
 * Item context window: a click reveals the delete and reset buttons, which call DeleteItem or
 * ReseItemPos here. Reset detaches and retags the item, restores the stored pose 0.1 s later, asks
 * the controller to show item buttons, and then destroys the window.
 */
using UnityEngine;
using System.Collections;

public class OnClickResetItemPos : MonoBehaviour {
	
	public Transform ItemToReset;
	public Vector3 ItemOriginalPos;
	public Quaternion ItemOriginalRot;
	public GameObject ParentWindow;
	
	public string ItemTag;
	
	public DogHouseControlCSharp DogHouseShowItemButtons;
	
	
	public GameObject DeleteButton;
	public GameObject ResetButton;
	
	void OnClick()
	{
		NGUITools.SetActive(   DeleteButton , true );
		NGUITools.SetActive(   ResetButton , true );
		
	}
	
	
	public void ReseItemPos()
	{
		
		ItemToReset.parent = null;
		
		ItemToReset.tag = ItemTag;
		
		StartCoroutine( ResetPos() );	
	}
	
	
	IEnumerator ResetPos(){
		yield return new WaitForSeconds(0.1f);
		// With the parent cleared, local position and rotation are world values.
		ItemToReset.localPosition = ItemOriginalPos;
		ItemToReset.localRotation = ItemOriginalRot;
		
		print("ItemOriginalPos: " + ItemOriginalPos);
		print("ItemOriginalRot: " + ItemOriginalRot);
		
		DogHouseShowItemButtons.ShowItemButtons();		
		
		Destroy(ParentWindow , 0.1f);
	}
	
	
	
	public void DeleteItem()
	{
		DogHouseShowItemButtons.DeleteDragableItem();			
		
		Destroy(ParentWindow , 0.1f);
	}
	
	
	
	
	
}
