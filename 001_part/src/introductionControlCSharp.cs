/*
 * Initializes the Google Play billing plugin on wake, then after WaitTime seconds (5 by default)
 * loads the Menu scene asynchronously.
 */
using UnityEngine;
using System.Collections;

public class introductionControlCSharp : MonoBehaviour {
	
	public float WaitTime = 5;
	
	void Awake () {

      
		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init( key );
      
        
	}
	
	void Start () {
		
		StartCoroutine(loadmenuinfive());
	}
	IEnumerator loadmenuinfive() {
		yield return new WaitForSeconds(WaitTime);
        Application.LoadLevelAsync("Menu");
		
	}
}
