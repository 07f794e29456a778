/*
 * A click refunds the current item through the controller, then destroys the purchase window.
 */
using UnityEngine;

public class OnClickPurchasedCancel : MonoBehaviour {

	public GameObject ParentWindow;

	public DogHouseControlCSharp CurDogHouseController;

	void OnClick()
	{
		CurDogHouseController.RefundCurrentItem();
		Destroy(ParentWindow);
	}
}
