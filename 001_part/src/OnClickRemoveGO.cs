/*
 * On the first press only, while the key is absent, this hides the target, stores the key and
 * shows the next tutorial hand; later presses do nothing.
 */
using UnityEngine;

public class OnClickRemoveGO : MonoBehaviour {
	
	public GameObject GameObjectToRemove;
	public GameObject TutorialHandNextDog;
	
	void OnPress()
	{
		if (!PlayerPrefs.HasKey("TutorialHandSpingDog"))
		{
			NGUITools.SetActive( GameObjectToRemove , false);
			PlayerPrefs.SetInt("TutorialHandSpingDog" , 0 );
			NGUITools.SetActive(TutorialHandNextDog , true);
			
		}
		
	}
}
