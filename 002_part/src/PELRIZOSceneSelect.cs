/*
 * Draws a row of eight numbered buttons near the bottom of the screen on each GUI pass and loads
 * the scene that matches the clicked button.
 */
using UnityEngine;

[System.Serializable]
public class PELRIZOSceneSelect : MonoBehaviour {
	/// <summary>
	/// -1 means no button is selected, so no scene loads until a click.
	/// </summary>
	public int CPselGridInt = -1;
	public string[] CPselStrings=new string[]{"1","2","3","4","5","6","7","8"};

	public virtual void OnGUI (){
		// The grid starts one eighth of the screen width in, spans three quarters of the width at
		// 92% of the height, and is one sixteenth of the screen height tall.
		CPselGridInt = GUI.SelectionGrid(new Rect(Screen.width/2*0.25f,Screen.height*0.92f,Screen.width/2*1.5f,(Screen.height/16)*1), CPselGridInt, CPselStrings, 8);
		if(CPselGridInt == 0) Application.LoadLevel("Scene1");
		if(CPselGridInt == 1) Application.LoadLevel("Scene2");
		if(CPselGridInt == 2) Application.LoadLevel("Scene3");
		if(CPselGridInt == 3) Application.LoadLevel("Scene4");
		if(CPselGridInt == 4) Application.LoadLevel("Scene5");
		if(CPselGridInt == 5) Application.LoadLevel("Scene6");
		if(CPselGridInt == 6) Application.LoadLevel("Scene7");
		if(CPselGridInt == 7) Application.LoadLevel("Scene8");
		if(CPselGridInt == 8) Application.LoadLevel("Scene9");
	}

	public virtual void Main (){}
}
