/*
 * Lays out the HUD once in Awake according to screen width. Above 1000 pixels it uses frames 0–2
 * and the plain position fields. Above 500 it uses frames 3–5 and the HiRes fields. At 500 or less
 * it changes nothing. Each branch swaps the textures, centers them with pixel insets, sizes the
 * gas and break areas from the screen, and moves the button, the gauges and the price text to
 * coordinates set in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class iPadDetectCorrect : MonoBehaviour {
	/// <summary>
	/// Indices 0–2 serve screens wider than 1000 pixels and 3–5 serve screens wider than 500; each
	/// index is read only when its GUITexture is assigned.
	/// </summary>
	public Texture2D[] frames;
	public GUITexture background;
	public GUITexture button01;
	/// <summary>
	/// These are targets for the wide-screen branch; a value of 0 leaves that axis where it was, so
	/// exactly 0 can't be requested.
	/// </summary>
	public float button01positionx=0;
	public float button01positiony=0;
	public GUITexture finishlinestats;
	public GUITexture gasarea;
	public GUITexture breakarea;
	public Transform heatometer;
	public Transform speedometer;
	public float heatometerposx=0;
	public float heatometerposy=0;
	public float speedometerposx=0;
	public float speedometerposy=0;
	public GUIText pricetext;
	public float pricetextpositiony=0;
	
	public GUITexture background2;
	/// <summary>
	/// These do the same job as the fields above but are read only when the width is 501 to 1000.
	/// </summary>
	public float HiResbutton01positionx=0;
	public float HiResbutton01positiony=0;
	public float HiResheatometerposx=0;
	public float HiResheatometerposy=0;
	public float HiResspeedometerposx=0;
	public float HiResspeedometerposy=0;
	public float HiRespricetextpositiony=0;

	public virtual void Awake (){
	
	// The checks run in order, so a 1024-wide screen takes this branch and never the next one.
	if(Screen.width > 1000)
	{
		if(background && frames[0]) {
			background.texture = frames[0];
			// An inset of minus half the size on each axis centers the 1024x768 image on the
			// texture's position.
			background.pixelInset = new Rect(-512,-384,1024,768);
		}
		
		if(background2 && frames[2]){
			background2.texture=frames[2];
			background2.pixelInset = new Rect(-512,-384,1024,768);

			}
			
		if(finishlinestats && frames[1]){
			finishlinestats.texture=frames[1];
			finishlinestats.pixelInset = new Rect(-533/2f,-288/2f,533,288);

			}
		
		if(button01){
			// x and y are applied separately, and each reads the position after the previous
			// write, so one override keeps the other.
			if(button01positionx!=0){
			Vector3 final01 = button01.transform.position;
			final01.x = button01positionx;
			button01.transform.position=final01;
			}
			
			if(button01positiony!=0){
			Vector3 final02 = button01.transform.position;
			final02.y = button01positiony;
			button01.transform.position=final02;
			
			}
		}
		
		// Both areas get the same inset: half the screen wide and 160 pixels shorter than the
		// screen, e.g. 1024x1376 on a 2048x1536 screen, offset by (-255,-384).
		if(gasarea)
		gasarea.pixelInset = new Rect(-255,-384,Screen.width/2,Screen.height-160);
		if(breakarea)
		breakarea.pixelInset = new Rect(-255,-384,Screen.width/2,Screen.height-160);
		
		
		if(heatometer){
			if(heatometerposx!=0){
			Vector3 vecfinal3 = heatometer.transform.position;
			vecfinal3.x = heatometerposx;
			heatometer.transform.position=vecfinal3;
			}
			
			if(heatometerposy!=0){
			Vector3 vecfinal4 = heatometer.transform.position;
			vecfinal4.y = heatometerposy;
			heatometer.transform.position=vecfinal4;
			
			}
		}
		
		if(speedometer){
			if(speedometerposx!=0){
			Vector3 vecfinal5 = speedometer.transform.position;
			vecfinal5.x = speedometerposx;
			speedometer.transform.position=vecfinal5;
			}
			
			if(speedometerposy!=0){
			Vector3 vecfinal6 = speedometer.transform.position;
			vecfinal6.y = speedometerposy;
			speedometer.transform.position=vecfinal6;
			
			}
		}
		
		// Only y can be overridden for the price text.
		if(pricetext)
		if(pricetextpositiony!=0){
		Vector3 vecfinal7 = pricetext.transform.position;
		vecfinal7.y = pricetextpositiony;
		pricetext.transform.position=vecfinal7;
		
			}
	}else if(Screen.width>500){
	
	// The 960x640 images are centered the same way as the wide-screen ones.
	if(background && frames[3]) {
			background.texture = frames[3];
			background.pixelInset = new Rect(-480,-320,960,640);
		}
		
		if(background2 && frames[4]){
			background2.texture=frames[4];
			background2.pixelInset = new Rect(-480,-320,960,640);
			}
			
		if(finishlinestats && frames[5]){
			finishlinestats.texture=frames[5];
			finishlinestats.pixelInset = new Rect(-500/2,-240/2,500,240);
			}
	
	if(button01){
			if(HiResbutton01positionx!=0){
			float HiResbutton01posx=HiResbutton01positionx;
			Vector3 final01sd = button01.transform.position;
			final01sd.x = HiResbutton01posx;
			button01.transform.position=final01sd;
			}
			
			if(HiResbutton01positiony!=0){
			Vector3 final02Hi = button01.transform.position;
			final02Hi.y = HiResbutton01positiony;
			button01.transform.position=final02Hi;
			
			}
		}
		
		// Here the areas are 100 pixels shorter than the screen, e.g. 480x540 on a 960x640 screen,
		// offset by (-240,-384).
		if(gasarea)
		gasarea.pixelInset = new Rect(-240,-384,Screen.width/2,Screen.height-100);
		if(breakarea)
		breakarea.pixelInset = new Rect(-240,-384,Screen.width/2,Screen.height-100);
		
		
		if(heatometer){
			if(HiResheatometerposx!=0){
			Vector3 vecfinalHi3 = heatometer.transform.position;
			vecfinalHi3.x = HiResheatometerposx;
			heatometer.transform.position=vecfinalHi3;
			}
			
			if(HiResheatometerposy!=0){
			Vector3 vecfinalHi4 = heatometer.transform.position;
			vecfinalHi4.y = HiResheatometerposy;
			heatometer.transform.position=vecfinalHi4;
			
			}
		}
		
		if(speedometer){
			if(HiResspeedometerposx!=0){
			Vector3 vecfinalHi5 = speedometer.transform.position;
			vecfinalHi5.x = HiResspeedometerposx;
			speedometer.transform.position=vecfinalHi5;
			}
			
			if(HiResspeedometerposy!=0){
			Vector3 vecfinalHi6 = speedometer.transform.position;
			vecfinalHi6.y = HiResspeedometerposy;
			speedometer.transform.position=vecfinalHi6;
			
			}
			
		}
		
		if(pricetext)
		if(HiRespricetextpositiony!=0){
		Vector3 vecfinal8 = pricetext.transform.position;
		vecfinal8.y = HiRespricetextpositiony;
		pricetext.transform.position=vecfinal8;
		
			}
	}
	}

	public virtual void Main (){}
}
