/*
 * A click forwards to CallToDelete.ReseItemPos, which restores the item's stored pose.
 */
using UnityEngine;

public class OnClickResetItem : MonoBehaviour {

	
	public OnClickResetItemPos CallToDelete;
	
	void OnClick()
	{
		CallToDelete.ReseItemPos();
	}
}
