/*
 * A click forwards to CallToDelete.DeleteItem, which deletes the item and closes its window.
 */
using UnityEngine;

public class OnClickDeleteItem : MonoBehaviour {

	
	public OnClickResetItemPos CallToDelete;
	
	void OnClick()
	{
		CallToDelete.DeleteItem();
	}
}
