/*
 * Activates GameObjectToShow through NGUITools when this widget is clicked.
 */
using UnityEngine;

public class OnClickShowPanel : MonoBehaviour {

	public GameObject GameObjectToShow;
	
	void OnClick()
	{
		NGUITools.SetActive(GameObjectToShow , true);
	}
}
