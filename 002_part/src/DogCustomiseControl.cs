/*
 * Runs a skin shop for a dog model. The left and right arrows step an index from 0 to 26 through
 * the textures, and the buy button spends saved coins to unlock the skin on show. Start loads the
 * coin balance and the owned flags from PlayerPrefs. Update reads touches each frame and sends
 * arrow taps to ChangeTruck, which swaps the texture and sets the price label and owned badge, and
 * buy taps to Buytruck, which checks the price, charges it and writes the purchase back to
 * PlayerPrefs. The index, the balance and the twenty-seven owned flags are the state these methods
 * share, and the menu and cash buttons leave the scene after a short wait.
 */
using System;
using UnityEngine;

[Serializable]
public class DogCustomiseControl : MonoBehaviour
{
	/// <summary>
	/// Textures indexed by randmaterial. The index reaches 26, so this array needs at least 27
	/// entries, or ChangeTruck throws on the last skins.
	/// </summary>
	public Texture[] MyMaterial;

	public Renderer MyBody;

	/// <summary>
	/// Index of the skin on show. The arrow checks in Update keep it in 0..26. It selects the
	/// texture, the price text, the owned flag and the Buytruck branch.
	/// </summary>
	private int randmaterial;

	/// <summary>
	/// Model that ChangeTruck sends "NewPosition" to and rotates on each arrow step.
	/// </summary>
	public GameObject truck;

	public ParticleEmitter fireworks;

	private bool emitnow;

	public AudioClip fireworkssound;

	public GUITexture RightArrow;

	public GUITexture LeftArrow;

	public AudioClip click;

	public AudioClip wrongclick;

	/// <summary>
	/// Coin balance. Start loads it from "MyCoins" and Buytruck writes it back to that key after
	/// each sale. Update shows it every frame as "$" plus the number.
	/// </summary>
	private int mycash;

	public GUIText mycashgui;

	/// <summary>
	/// Taps on the buy button count only while it is enabled, and this class never assigns its
	/// enabled state.
	/// </summary>
	public GUITexture buy;

	/// <summary>
	/// Badge shown when the current skin's owned flag is set. ChangeTruck turns it on or off on
	/// each step, and Buytruck turns it on after a sale.
	/// </summary>
	public GUITexture owned;

	/// <summary>
	/// There is one flag per skin, numbered one above the index: dogowned01 is skin 0, dogowned010
	/// is skin 9 and dogowned027 is skin 26. Start sets dogowned01 on every run, so skin 0 always
	/// counts as owned.
	/// </summary>
	private bool dogowned01;

	private bool dogowned02;

	private bool dogowned03;

	private bool dogowned04;

	private bool dogowned05;

	private bool dogowned06;

	private bool dogowned07;

	private bool dogowned08;

	private bool dogowned09;

	private bool dogowned010;

	private bool dogowned011;

	private bool dogowned012;

	private bool dogowned013;

	private bool dogowned014;

	private bool dogowned015;

	private bool dogowned016;

	private bool dogowned017;

	private bool dogowned018;

	private bool dogowned019;

	private bool dogowned020;

	private bool dogowned021;

	private bool dogowned022;

	private bool dogowned023;

	private bool dogowned024;

	private bool dogowned025;

	private bool dogowned026;

	private bool dogowned027;

	/// <summary>
	/// Price text for the current skin. It starts as "Free" for skin 0, and ChangeTruck replaces it
	/// on each step.
	/// </summary>
	public GUIText curpricegui;

	public GUITexture menu;

	/// <summary>
	/// Receives "NewPosition" from Update after each arrow step, as a second receiver alongside
	/// truck.
	/// </summary>
	public GameObject truckbody;

	public GUITexture getcash;

	private int mydogs;

	public virtual void Awake()
	{
		// Skin 0 is shown first, and the left arrow starts hidden because there is nothing below
		// index 0. Update recomputes both arrows from the index each frame.
		randmaterial = 0;
		LeftArrow.enabled = false;
	}

	public virtual void Start()
	{
		// flag is always true, so each HasKey(...) == flag test below is the same as HasKey alone.
		bool flag = true;
		curpricegui.text = "Free";
		int num;
		// With no saved "MyCoins", the balance starts at zero.
		if (PlayerPrefs.HasKey("MyCoins") == flag)
		{
			num = PlayerPrefs.GetInt("MyCoins");
			mycash = num;
		}
		else
		{
			mycash = 0;
		}

		// "MyDog1" is created when it is missing, so skin 0 is marked owned from the first run on.
		// The owned badge starts on because skin 0 is the one on show.
		if (PlayerPrefs.HasKey("MyDog1") == flag)
		{
			dogowned01 = true;
			owned.enabled = true;
		}
		else
		{
			PlayerPrefs.SetInt("MyDog1", 1);
			dogowned01 = true;
			owned.enabled = true;
		}

		// Only the existence of "MyDogN" counts as ownership, not its stored value. Buytruck
		// writes the key of each skin it sells, so purchases are restored here on the next load.
		if (PlayerPrefs.HasKey("MyDog2") == flag)
		{
			dogowned02 = true;
		}

		if (PlayerPrefs.HasKey("MyDog3") == flag)
		{
			dogowned03 = true;
		}

		if (PlayerPrefs.HasKey("MyDog4") == flag)
		{
			dogowned04 = true;
		}

		if (PlayerPrefs.HasKey("MyDog5") == flag)
		{
			dogowned05 = true;
		}

		if (PlayerPrefs.HasKey("MyDog6") == flag)
		{
			dogowned06 = true;
		}

		if (PlayerPrefs.HasKey("MyDog7") == flag)
		{
			dogowned07 = true;
		}

		if (PlayerPrefs.HasKey("MyDog8") == flag)
		{
			dogowned08 = true;
		}

		if (PlayerPrefs.HasKey("MyDog9") == flag)
		{
			dogowned09 = true;
		}

		if (PlayerPrefs.HasKey("MyDog10") == flag)
		{
			dogowned010 = true;
		}

		if (PlayerPrefs.HasKey("MyDog11") == flag)
		{
			dogowned011 = true;
		}

		if (PlayerPrefs.HasKey("MyDog12") == flag)
		{
			dogowned012 = true;
		}

		if (PlayerPrefs.HasKey("MyDog13") == flag)
		{
			dogowned013 = true;
		}

		if (PlayerPrefs.HasKey("MyDog14") == flag)
		{
			dogowned014 = true;
		}

		if (PlayerPrefs.HasKey("MyDog15") == flag)
		{
			dogowned015 = true;
		}

		if (PlayerPrefs.HasKey("MyDog16") == flag)
		{
			dogowned016 = true;
		}

		if (PlayerPrefs.HasKey("MyDog17") == flag)
		{
			dogowned017 = true;
		}

		if (PlayerPrefs.HasKey("MyDog18") == flag)
		{
			dogowned018 = true;
		}

		if (PlayerPrefs.HasKey("MyDog19") == flag)
		{
			dogowned019 = true;
		}

		if (PlayerPrefs.HasKey("MyDog20") == flag)
		{
			dogowned020 = true;
		}

		if (PlayerPrefs.HasKey("MyDog21") == flag)
		{
			dogowned021 = true;
		}

		if (PlayerPrefs.HasKey("MyDog22") == flag)
		{
			dogowned022 = true;
		}

		if (PlayerPrefs.HasKey("MyDog23") == flag)
		{
			dogowned023 = true;
		}

		if (PlayerPrefs.HasKey("MyDog24") == flag)
		{
			dogowned024 = true;
		}

		if (PlayerPrefs.HasKey("MyDog25") == flag)
		{
			dogowned025 = true;
		}

		if (PlayerPrefs.HasKey("MyDog26") == flag)
		{
			dogowned026 = true;
		}

		if (PlayerPrefs.HasKey("MyDog27") == flag)
		{
			dogowned027 = true;
		}
	}

	public virtual void Update()
	{
		// The arrows follow the index: at 0 only the right arrow shows, at 26 only the left, and
		// in between both. For example, after nine right taps randmaterial is 9 and both arrows
		// show.
		if (randmaterial == 0)
		{
			LeftArrow.enabled = false;
			RightArrow.enabled = true;
		}
		else if (randmaterial == 26)
		{
			LeftArrow.enabled = true;
			RightArrow.enabled = false;
		}
		else
		{
			LeftArrow.enabled = true;
			RightArrow.enabled = true;
		}

		// The label is refreshed every frame, so changes to mycash from Buytruck appear on the
		// next frame without any extra call.
		mycashgui.text = "$" + mycash;
		// Only touches that begin this frame act. Each one is tested against the buttons in a
		// fixed order. The else-if chain lets a touch trigger at most one button, and a tap on a
		// hidden arrow falls through to the later checks.
		if (Input.touchCount <= 0)
		{
			return;
		}

		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began)
			{
				// The enabled flag and the range test both keep the index inside 0..26. An index
				// outside that range would run past the texture array in ChangeTruck.
				if (RightArrow.HitTest(touch.position) && RightArrow.enabled && randmaterial < 26)
				{
					GetComponent<AudioSource>().volume = 1f;
					GetComponent<AudioSource>().PlayOneShot(click);
					randmaterial++;
					// ChangeTruck reads randmaterial, so the index must change before this call.
					ChangeTruck();
					truckbody.SendMessage("NewPosition");
				}
				else if (LeftArrow.HitTest(touch.position) && LeftArrow.enabled && randmaterial > 0)
				{
					GetComponent<AudioSource>().volume = 1f;
					GetComponent<AudioSource>().PlayOneShot(click);
					randmaterial--;
					ChangeTruck();
					truckbody.SendMessage("NewPosition");
				}
				else if (buy.HitTest(touch.position) && buy.enabled)
				{
					GetComponent<AudioSource>().volume = 1f;
					GetComponent<AudioSource>().PlayOneShot(click);
					// Buytruck decides on its own whether the sale goes through. A refused sale
					// plays wrongclick after this click.
					Buytruck();
				}
				else if (menu.HitTest(touch.position))
				{
					GetComponent<AudioSource>().volume = 1f;
					GetComponent<AudioSource>().PlayOneShot(click);
					// Scene changes run as coroutines, so the wait does not block Update.
					StartCoroutine(BackToMenu());
				}
				else if (getcash.HitTest(touch.position))
				{
					GetComponent<AudioSource>().volume = 1f;
					GetComponent<AudioSource>().PlayOneShot(click);
					StartCoroutine(loadCash());
				}
			}
		}
	}

	public virtual System.Collections.IEnumerator BackToMenu()
	{
		// The half-second wait gives the click started in Update time to play before "Menu"
		// replaces the scene.
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Menu");
	}

	public virtual System.Collections.IEnumerator loadCash()
	{
		// Same wait as BackToMenu, then loads the "Cash" scene.
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Cash");
	}

	/// <summary>
	/// Runs after each arrow step, once randmaterial holds its new value. It tells truck to
	/// reposition, sets its rotation, applies the texture, plays the fireworks and their sound,
	/// then sets the price label and owned badge in the branch for the index. For example, index 5
	/// shows "$6500", and the badge follows dogowned06.
	/// </summary>
	public virtual void ChangeTruck()
	{
		truck.SendMessage("NewPosition");
		truck.transform.rotation = new Quaternion(0f, 130f, 0f, 0f);
		MyBody.material.mainTexture = MyMaterial[randmaterial];
		emitnow = true;
		fireworks.Emit();
		GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		// These price labels must match the amounts Buytruck checks and takes. The label is only
		// text and plays no part in the charge.
		if (randmaterial == 0)
		{
			curpricegui.text = "Free";
			if (dogowned01)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 1)
		{
			curpricegui.text = "$1700";
			if (dogowned02)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 2)
		{
			curpricegui.text = "$2900";
			if (dogowned03)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 3)
		{
			curpricegui.text = "$3600";
			if (dogowned04)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 4)
		{
			curpricegui.text = "$4700";
			if (dogowned05)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 5)
		{
			curpricegui.text = "$6500";
			if (dogowned06)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 6)
		{
			curpricegui.text = "$7200";
			if (dogowned07)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 7)
		{
			curpricegui.text = "$8900";
			if (dogowned08)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 8)
		{
			curpricegui.text = "$9900";
			if (dogowned09)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 9)
		{
			curpricegui.text = "$12000";
			if (dogowned010)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 10)
		{
			curpricegui.text = "$14000";
			if (dogowned011)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 11)
		{
			curpricegui.text = "$16000";
			if (dogowned012)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 12)
		{
			curpricegui.text = "$19000";
			if (dogowned013)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 13)
		{
			curpricegui.text = "$22000";
			if (dogowned014)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 14)
		{
			curpricegui.text = "$24000";
			if (dogowned015)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 15)
		{
			curpricegui.text = "$26000";
			if (dogowned016)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 16)
		{
			curpricegui.text = "$31000";
			if (dogowned017)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 17)
		{
			curpricegui.text = "$34000";
			if (dogowned018)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 18)
		{
			curpricegui.text = "$36000";
			if (dogowned019)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 19)
		{
			curpricegui.text = "$39000";
			if (dogowned020)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 20)
		{
			curpricegui.text = "$42000";
			if (dogowned021)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 21)
		{
			curpricegui.text = "$45000";
			if (dogowned022)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 22)
		{
			curpricegui.text = "$48000";
			if (dogowned023)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 23)
		{
			curpricegui.text = "$53000";
			if (dogowned024)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 24)
		{
			curpricegui.text = "$57000";
			if (dogowned025)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 25)
		{
			curpricegui.text = "$61000";
			if (dogowned026)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
		else if (randmaterial == 26)
		{
			curpricegui.text = "$66000";
			if (dogowned027)
			{
				owned.enabled = true;
			}
			else
			{
				owned.enabled = false;
			}
		}
	}

	/// <summary>
	/// Sells the skin on show when a branch matches the index, the balance covers the price and the
	/// skin is not owned yet. For example, with 5000 coins at index 4, the price of 4700 is taken
	/// and 300 is left. That balance is saved to "MyCoins", along with "MyDog" = 4 and the "MyDog5"
	/// key. At index 5 the price of 6500 is too high, so the else branch runs. Index 0 has no
	/// branch, so buying the free skin always gives wrongclick.
	/// </summary>
	public virtual void Buytruck()
	{
		// Each branch checks the balance before it subtracts, so a sale never takes mycash below
		// zero.
		if (randmaterial == 1 && mycash >= 1700 && !dogowned02)
		{
			mycash -= 1700;
			PlayerPrefs.SetInt("MyCoins", mycash);
			// "MyDog" stores the index of the last skin bought, here 1; "MyDog2" marks skin 1 as
			// owned for Start, as the 001 shop writes it.
			PlayerPrefs.SetInt("MyDog", 1);
			PlayerPrefs.SetInt("MyDog2", 0);
			mydogs = 1;
			dogowned02 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 2 && mycash >= 2900 && !dogowned03)
		{
			mycash -= 2900;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 2);
			PlayerPrefs.SetInt("MyDog3", 0);
			mydogs = 2;
			dogowned03 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 3 && mycash >= 3600 && !dogowned04)
		{
			mycash -= 3600;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 3);
			PlayerPrefs.SetInt("MyDog4", 0);
			mydogs = 3;
			dogowned04 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 4 && mycash >= 4700 && !dogowned05)
		{
			mycash -= 4700;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 4);
			PlayerPrefs.SetInt("MyDog5", 0);
			mydogs = 4;
			dogowned05 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 5 && mycash >= 6500 && !dogowned06)
		{
			mycash -= 6500;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 5);
			PlayerPrefs.SetInt("MyDog6", 0);
			mydogs = 5;
			dogowned06 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 6 && mycash >= 7200 && !dogowned07)
		{
			mycash -= 7200;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 6);
			PlayerPrefs.SetInt("MyDog7", 0);
			mydogs = 6;
			dogowned07 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 7 && mycash >= 8900 && !dogowned08)
		{
			mycash -= 8900;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 7);
			PlayerPrefs.SetInt("MyDog8", 0);
			mydogs = 7;
			dogowned08 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 8 && mycash >= 9900 && !dogowned09)
		{
			mycash -= 9900;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 8);
			PlayerPrefs.SetInt("MyDog9", 0);
			mydogs = 8;
			dogowned09 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 9 && mycash >= 12000 && !dogowned010)
		{
			mycash -= 12000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 9);
			PlayerPrefs.SetInt("MyDog10", 0);
			mydogs = 9;
			dogowned010 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 10 && mycash >= 14000 && !dogowned011)
		{
			mycash -= 14000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 10);
			PlayerPrefs.SetInt("MyDog11", 0);
			mydogs = 10;
			dogowned011 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 11 && mycash >= 16000 && !dogowned012)
		{
			mycash -= 16000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 11);
			PlayerPrefs.SetInt("MyDog12", 0);
			mydogs = 11;
			dogowned012 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 12 && mycash >= 19000 && !dogowned013)
		{
			mycash -= 19000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 12);
			PlayerPrefs.SetInt("MyDog13", 0);
			mydogs = 12;
			dogowned013 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 13 && mycash >= 22000 && !dogowned014)
		{
			mycash -= 22000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 13);
			PlayerPrefs.SetInt("MyDog14", 0);
			mydogs = 13;
			dogowned014 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 14 && mycash >= 24000 && !dogowned015)
		{
			mycash -= 24000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 14);
			PlayerPrefs.SetInt("MyDog15", 0);
			mydogs = 14;
			dogowned015 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 15 && mycash >= 26000 && !dogowned016)
		{
			mycash -= 26000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 15);
			PlayerPrefs.SetInt("MyDog16", 0);
			mydogs = 15;
			dogowned016 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 16 && mycash >= 31000 && !dogowned017)
		{
			mycash -= 31000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 16);
			PlayerPrefs.SetInt("MyDog17", 0);
			mydogs = 16;
			dogowned017 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 17 && mycash >= 34000 && !dogowned018)
		{
			mycash -= 34000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 17);
			PlayerPrefs.SetInt("MyDog18", 0);
			mydogs = 17;
			dogowned018 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 18 && mycash >= 36000 && !dogowned019)
		{
			mycash -= 36000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 18);
			PlayerPrefs.SetInt("MyDog19", 0);
			mydogs = 18;
			dogowned019 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 19 && mycash >= 39000 && !dogowned020)
		{
			mycash -= 39000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 19);
			PlayerPrefs.SetInt("MyDog20", 0);
			mydogs = 19;
			dogowned020 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 20 && mycash >= 42000 && !dogowned021)
		{
			mycash -= 42000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 20);
			PlayerPrefs.SetInt("MyDog21", 0);
			mydogs = 20;
			dogowned021 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 21 && mycash >= 45000 && !dogowned022)
		{
			mycash -= 45000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 21);
			PlayerPrefs.SetInt("MyDog22", 0);
			mydogs = 21;
			dogowned022 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 22 && mycash >= 48000 && !dogowned023)
		{
			mycash -= 48000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 22);
			PlayerPrefs.SetInt("MyDog23", 0);
			mydogs = 22;
			dogowned023 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 23 && mycash >= 53000 && !dogowned024)
		{
			mycash -= 53000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 23);
			PlayerPrefs.SetInt("MyDog24", 0);
			mydogs = 23;
			dogowned024 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 24 && mycash >= 57000 && !dogowned025)
		{
			mycash -= 57000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 24);
			PlayerPrefs.SetInt("MyDog25", 0);
			mydogs = 24;
			dogowned025 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 25 && mycash >= 61000 && !dogowned026)
		{
			mycash -= 61000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 25);
			PlayerPrefs.SetInt("MyDog26", 0);
			mydogs = 25;
			dogowned026 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else if (randmaterial == 26 && mycash >= 66000 && !dogowned027)
		{
			// This is the last skin, index 26. It costs 66000 and writes "MyDog27", the highest
			// key Start reads.
			mycash -= 66000;
			PlayerPrefs.SetInt("MyCoins", mycash);
			PlayerPrefs.SetInt("MyDog", 26);
			PlayerPrefs.SetInt("MyDog27", 0);
			mydogs = 26;
			dogowned027 = true;
			owned.enabled = true;
			emitnow = true;
			fireworks.Emit();
			GetComponent<AudioSource>().PlayOneShot(fireworkssound);
		}
		else
		{
			// Every refused case ends here: index 0, too few coins, or a skin already owned. Stop
			// halts what this source is playing before wrongclick starts.
			GetComponent<AudioSource>().Stop();
			GetComponent<AudioSource>().volume = 1f;
			GetComponent<AudioSource>().PlayOneShot(wrongclick);
		}
	}

	public virtual void Main()
	{
	}
}
