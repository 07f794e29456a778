/*
 * Drives a level-select screen: it shows a rotating gameplay tip, reads saved star counts for the
 * current game mode from PlayerPrefs to pick each level button's texture and unlock levels 2 and
 * 3, and loads a scene when a button is tapped. Awake dims levels 2 and 3 to alpha 0.1. Start
 * raises a level to 0.5 once the level before it has a saved record, and Update accepts taps on
 * those buttons only at exactly 0.5. The scene name depends on the mode string in
 * SellectControl.CurrentState. loadselect then shows a loading overlay and disables the buttons so
 * later taps are ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class SellectControl2 : MonoBehaviour
{
	/// <summary>
	/// Star textures indexed by level and star count. Start reads indices 1–3, 5–7 and 9–11, so the
	/// array needs at least 12 entries.
	/// </summary>
	public Texture[] MyMaterial;
	public GUITexture Level1;
	public GUITexture Level2;
	public GUITexture Level3;
	public AudioClip click;
	private float alpha;
	/// <summary>
	/// Scene to load. Awake sets Scene01, and a tap in a mode that matches none of the three names
	/// keeps the previous value.
	/// </summary>
	private string Level;
	public GUITexture loadingback;
	public GUITexture loadingtruck;
	public MenuLoadingJeep loadingtruckscript;
	public GUITexture menu;
	private int level1stars;
	private int level2stars;
	private int level3stars;
	public GUIText tips;
	/// <summary>
	/// Number of the next tip to show. It is wrapped back to 1 after 9 and saved under the Tips
	/// key, so the cycle continues across visits.
	/// </summary>
	private int tipsmsg;
	private float fireRate = 6f;
	private float nextFire;

	public virtual void Awake()
	{
		// The loading overlay stays hidden until loadselect turns it on.
		loadingtruckscript.enabled = false;
		loadingback.enabled = false;
		loadingtruck.enabled = false;
		// Levels 2 and 3 start locked, and 0.1 alpha is the locked marker that Update's 0.5 check
		// rejects.
		Color level2Color = Level2.color;
		level2Color.a = 0.1f;
		Level2.color = level2Color;
		Color level3Color = Level3.color;
		level3Color.a = 0.1f;
		Level3.color = level3Color;
		Level = "Scene01";
	}

	public virtual void Start()
	{
		bool flag = true;
		// The stored tip number is shown, then advanced and saved, so the next visit starts one
		// tip further on. A stored 10 or more restarts at 1, and any other value outside 1–9
		// leaves the text as set in the scene.
		if (PlayerPrefs.HasKey("Tips") == flag)
		{
			tipsmsg = PlayerPrefs.GetInt("Tips");
			if (tipsmsg >= 10)
			{
				tipsmsg = 1;
			}
		}
		else
		{
			tipsmsg = 1;
			PlayerPrefs.SetInt("Tips", tipsmsg);
		}
		if (tipsmsg == 1)
		{
			tips.text = "Tips: To earn bonus, smash all vehicles";
		}
		else if (tipsmsg == 2)
		{
			tips.text = "Tips: Keep holding gas while in air";
		}
		else if (tipsmsg == 3)
		{
			tips.text = "Tips: Lean backward when descending and forward when climbing";
		}
		else if (tipsmsg == 4)
		{
			tips.text = "Tips: Lean backward when you are airborne";
		}
		else if (tipsmsg == 5)
		{
			tips.text = "Tips: Don't flip the truck";
		}
		else if (tipsmsg == 6)
		{
			tips.text = "Tips: If you are stuck, touch Restart button";
		}
		else if (tipsmsg == 7)
		{
			tips.text = "Tips: To jump higher, give the truck time to speed up";
		}
		else if (tipsmsg == 8)
		{
			tips.text = "Tips: Touch the Camera button, to zoom in and out";
		}
		else if (tipsmsg == 9)
		{
			tips.text = "Tips: Upgrade your truck, bigger is better";
		}
		tipsmsg++;
		PlayerPrefs.SetInt("Tips", tipsmsg);
		// For each mode, a saved record for level N unlocks level N+1 by raising its alpha to 0.5,
		// while level 1 is always playable. Keys read here are prefixed with the mode name.
		if (SellectControl.CurrentState == "CouchJump")
		{
			if (PlayerPrefs.HasKey("CouchJumpLevel1Stars") == flag)
			{
				level1stars = PlayerPrefs.GetInt("CouchJumpLevel1Stars");
				Color level2Color = Level2.color;
				level2Color.a = 0.5f;
				Level2.color = level2Color;
			}
			else
			{
				print("No CouchJumpLevel1Stars Record!");
			}
			if (PlayerPrefs.HasKey("CouchJumpLevel2Stars") == flag)
			{
				level2stars = PlayerPrefs.GetInt("CouchJumpLevel2Stars");
				Color level3Color = Level3.color;
				level3Color.a = 0.5f;
				Level3.color = level3Color;
			}
			if (PlayerPrefs.HasKey("CouchJumpLevel3Stars") == flag)
			{
				level3stars = PlayerPrefs.GetInt("CouchJumpLevel3Stars");
			}
			// Star counts 1–3 choose textures 1–3 for level 1, 5–7 for level 2 and 9–11 for level
			// 3. A count of 0 or a missing record keeps the scene's texture. For example, two
			// stars on level 2 selects MyMaterial[6].
			if (level1stars == 1)
			{
				Level1.texture = MyMaterial[1];
			}
			else if (level1stars == 2)
			{
				Level1.texture = MyMaterial[2];
			}
			else if (level1stars == 3)
			{
				Level1.texture = MyMaterial[3];
			}
			if (level2stars == 1)
			{
				Level2.texture = MyMaterial[5];
			}
			else if (level2stars == 2)
			{
				Level2.texture = MyMaterial[6];
			}
			else if (level2stars == 3)
			{
				Level2.texture = MyMaterial[7];
			}
			if (level3stars == 1)
			{
				Level3.texture = MyMaterial[9];
			}
			else if (level3stars == 2)
			{
				Level3.texture = MyMaterial[10];
			}
			else if (level3stars == 3)
			{
				Level3.texture = MyMaterial[11];
			}
		}
		else if (SellectControl.CurrentState == "OutFly")
		{
			// Same unlock and texture rules as CouchJump, without the missing-record log.
			if (PlayerPrefs.HasKey("OutFlyLevel1Stars") == flag)
			{
				level1stars = PlayerPrefs.GetInt("OutFlyLevel1Stars");
				Color level2Color = Level2.color;
				level2Color.a = 0.5f;
				Level2.color = level2Color;
			}
			if (PlayerPrefs.HasKey("OutFlyLevel2Stars") == flag)
			{
				level2stars = PlayerPrefs.GetInt("OutFlyLevel2Stars");
				Color level3Color = Level3.color;
				level3Color.a = 0.5f;
				Level3.color = level3Color;
			}
			if (PlayerPrefs.HasKey("OutFlyLevel3Stars") == flag)
			{
				level3stars = PlayerPrefs.GetInt("OutFlyLevel3Stars");
			}
			if (level1stars == 1)
			{
				Level1.texture = MyMaterial[1];
			}
			else if (level1stars == 2)
			{
				Level1.texture = MyMaterial[2];
			}
			else if (level1stars == 3)
			{
				Level1.texture = MyMaterial[3];
			}
			if (level2stars == 1)
			{
				Level2.texture = MyMaterial[5];
			}
			else if (level2stars == 2)
			{
				Level2.texture = MyMaterial[6];
			}
			else if (level2stars == 3)
			{
				Level2.texture = MyMaterial[7];
			}
			if (level3stars == 1)
			{
				Level3.texture = MyMaterial[9];
			}
			else if (level3stars == 2)
			{
				Level3.texture = MyMaterial[10];
			}
			else if (level3stars == 3)
			{
				Level3.texture = MyMaterial[11];
			}
		}
		else if (SellectControl.CurrentState == "HouseRun")
		{
			// Same rules again, using the HouseRun keys.
			if (PlayerPrefs.HasKey("HouseRunLevel1Stars") == flag)
			{
				level1stars = PlayerPrefs.GetInt("HouseRunLevel1Stars");
				Color level2Color = Level2.color;
				level2Color.a = 0.5f;
				Level2.color = level2Color;
			}
			if (PlayerPrefs.HasKey("HouseRunLevel2Stars") == flag)
			{
				level2stars = PlayerPrefs.GetInt("HouseRunLevel2Stars");
				Color level3Color = Level3.color;
				level3Color.a = 0.5f;
				Level3.color = level3Color;
			}
			if (PlayerPrefs.HasKey("HouseRunLevel3Stars") == flag)
			{
				level3stars = PlayerPrefs.GetInt("HouseRunLevel3Stars");
			}
			if (level1stars == 1)
			{
				Level1.texture = MyMaterial[1];
			}
			else if (level1stars == 2)
			{
				Level1.texture = MyMaterial[2];
			}
			else if (level1stars == 3)
			{
				Level1.texture = MyMaterial[3];
			}
			if (level2stars == 1)
			{
				Level2.texture = MyMaterial[5];
			}
			else if (level2stars == 2)
			{
				Level2.texture = MyMaterial[6];
			}
			else if (level2stars == 3)
			{
				Level2.texture = MyMaterial[7];
			}
			if (level3stars == 1)
			{
				Level3.texture = MyMaterial[9];
			}
			else if (level3stars == 2)
			{
				Level3.texture = MyMaterial[10];
			}
			else if (level3stars == 3)
			{
				Level3.texture = MyMaterial[11];
			}
		}
	}

	public virtual void Update()
	{
		// Runs at once while nextFire is still 0, then every fireRate (6) seconds. Value k shows
		// the tip that Start shows for k-1, and 1 shows the ninth, because Start has already
		// advanced the counter. Example: Start shows tip 1 and saves 2; Update then shows the tip
		// 1 text and moves to 3; six seconds later it shows tip 2.
		if (Time.time > nextFire)
		{
			nextFire = Time.time + fireRate;
			if (tipsmsg == 2)
			{
				tips.text = "Tips: To earn bonus, smash all vehicles";
			}
			else if (tipsmsg == 3)
			{
				tips.text = "Tips: Keep holding gas while in air";
			}
			else if (tipsmsg == 4)
			{
				tips.text = "Tips: Lean backward when descending and forward when climbing";
			}
			else if (tipsmsg == 5)
			{
				tips.text = "Tips: Lean backward when you are airborne";
			}
			else if (tipsmsg == 6)
			{
				tips.text = "Tips: Don't flip the truck";
			}
			else if (tipsmsg == 7)
			{
				tips.text = "Tips: If you are stuck, touch Restart button";
			}
			else if (tipsmsg == 8)
			{
				tips.text = "Tips: To jump higher, give the truck time to speed up";
			}
			else if (tipsmsg == 9)
			{
				tips.text = "Tips: Touch the Camera button, to zoom in and out";
			}
			else if (tipsmsg == 1)
			{
				tips.text = "Tips: Upgrade your truck, bigger is better";
			}
			tipsmsg++;
			if (tipsmsg >= 10)
			{
				tipsmsg = 1;
			}
			PlayerPrefs.SetInt("Tips", tipsmsg);
		}
		// Only touches ending this frame count, and each one activates just the first button it
		// hits in the order level 1, level 2, level 3, menu.
		if (Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Ended)
				{
					// The enabled check ignores taps after loadselect has disabled the buttons.
					if (Level1.HitTest(touch.position) && Level1.enabled == true)
					{
						// Stops any playing clip and resets volume so the click plays at full
						// level.
						GetComponent<AudioSource>().Stop();
						GetComponent<AudioSource>().volume = 1f;
						GetComponent<AudioSource>().PlayOneShot(click);
						// The mode decides the scene: CouchJump uses Scene01–03, OutFly Scene07–09
						// and HouseRun Scene04–06 for levels 1–3.
						if (SellectControl.CurrentState == "CouchJump")
						{
							Level = "Scene01";
						}
						else if (SellectControl.CurrentState == "OutFly")
						{
							Level = "Scene07";
						}
						else if (SellectControl.CurrentState == "HouseRun")
						{
							Level = "Scene04";
						}
						StartCoroutine(loadselect(Level));
					}
					else if (Level2.HitTest(touch.position) && Level2.enabled == true)
					{
						// An alpha of exactly 0.5 means Start unlocked this level. A locked button
						// at 0.1 gives no sound and no load.
						if (Level2.color.a == 0.5f)
						{
							GetComponent<AudioSource>().Stop();
							GetComponent<AudioSource>().volume = 1f;
							GetComponent<AudioSource>().PlayOneShot(click);
							if (SellectControl.CurrentState == "CouchJump")
							{
								Level = "Scene02";
							}
							else if (SellectControl.CurrentState == "OutFly")
							{
								Level = "Scene08";
							}
							else if (SellectControl.CurrentState == "HouseRun")
							{
								Level = "Scene05";
							}
							StartCoroutine(loadselect(Level));
						}
					}
					else if (Level3.HitTest(touch.position) && Level3.enabled == true)
					{
						if (Level3.color.a == 0.5f)
						{
							GetComponent<AudioSource>().Stop();
							GetComponent<AudioSource>().volume = 1f;
							GetComponent<AudioSource>().PlayOneShot(click);
							if (SellectControl.CurrentState == "CouchJump")
							{
								Level = "Scene03";
							}
							else if (SellectControl.CurrentState == "OutFly")
							{
								Level = "Scene09";
							}
							else if (SellectControl.CurrentState == "HouseRun")
							{
								Level = "Scene06";
							}
							StartCoroutine(loadselect(Level));
						}
					}
					else if (menu.HitTest(touch.position) && menu.enabled == true)
					{
						GetComponent<AudioSource>().Stop();
						GetComponent<AudioSource>().volume = 1f;
						GetComponent<AudioSource>().PlayOneShot(click);
						StartCoroutine(loadmenu());
					}
				}
			}
		}
	}

	/// <summary>
	/// Shows the loading screen, blocks further level and menu taps, then loads the scene after 2
	/// seconds so the overlay is visible first.
	/// </summary>
	public virtual IEnumerator loadselect(string val)
	{
		loadingtruckscript.enabled = true;
		loadingback.enabled = true;
		loadingtruck.enabled = true;
		// Sets z so the truck (3) sorts in front of the backdrop (2).
		Vector3 backPosition = loadingback.transform.position;
		backPosition.z = 2f;
		loadingback.transform.position = backPosition;
		Vector3 truckPosition = loadingtruck.transform.position;
		truckPosition.z = 3f;
		loadingtruck.transform.position = truckPosition;
		Level1.enabled = false;
		Level2.enabled = false;
		Level3.enabled = false;
		menu.enabled = false;
		yield return new WaitForSeconds(2f);
		Application.LoadLevel(val);
	}

	public virtual IEnumerator loadmenu()
	{
		// Disabling the menu button first makes repeated taps during the half-second wait fail
		// Update's enabled check.
		menu.enabled = false;
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Sellect");
	}

	public virtual void Main()
	{
	}
}
