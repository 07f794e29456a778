/*
 * Keeps the camera trailing a target along x and runs the end-of-run screen: a star rating, a
 * game-over image, then menu and restart buttons. Update eases the camera toward the target every
 * frame until carexploded is set by rotate or LookAtMe. After that the camera x stays put, and
 * taps on the enabled menu or restart textures start a coroutine that loads a scene. TotalDamage
 * picks a star image, shows it and saves the count under a per-scene key. AdjustSmoothTime turns
 * chasing on for three seconds, which makes Update raise smoothTime instead of lowering it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CameraControlScene04 : MonoBehaviour
{

	/// <summary>
	/// Read every frame while carexploded is false, so it must be assigned in the scene.
	/// </summary>
	public Transform target;
	/// <summary>
	/// Nothing in this class clears it once set; while true, the x follow stops and menu and
	/// restart taps are handled.
	/// </summary>
	private bool carexploded;
	public GUITexture gameover;
	public GUITexture totaldamage;
	public GUITexture menu;
	public GUITexture restart;
	private int myvalueconverted;
	public AudioClip click;
	public GUITexture stars;
	/// <summary>
	/// Indexed by star count minus one; TotalDamage reads indices 0 to 2, so counts 1 to 3 need at
	/// least three entries.
	/// </summary>
	public Texture2D[] frames;
	public AudioClip starssnd;
	/// <summary>
	/// Update moves this by 0.001 per frame, which keeps it roughly between 0 and 0.3.
	/// </summary>
	public float smoothTime = 0.3f;
	/// <summary>
	/// SmoothDamp reads and writes this through ref, so it must persist between frames or the
	/// easing would restart from rest each frame.
	/// </summary>
	private float yVelocity = 0.0f;
	private bool nomorez;
	private bool chasing;
	private int camerazoom;

	public virtual void Start()
	{
        
		// Menu and restart are left as set in the scene, but their taps are ignored until
		// carexploded is true.
		stars.enabled = false;
		gameover.enabled = false;
		totaldamage.enabled = false;
		camerazoom = 1;
	}

	public virtual void Update()
	{

		if (chasing)
		{

			// While chasing, it climbs 0.001 per frame until it passes 0.299; from 0.1 that is
			// about 200 frames, making the follow lazier.
			if (smoothTime <= 0.299f) smoothTime += 0.001f;

		}
		else
		{

			// Otherwise it drops 0.001 per frame until below 0.001; from 0.3 that is about 300
			// frames, so the camera locks ever tighter onto the target.
			if (smoothTime >= 0.001f) smoothTime -= 0.001f;

		}

		var newX = transform.position.x;
		if (!carexploded)
		{
            
			// When the target sits at exactly x = 0, the camera holds its x for that frame.
			if (target.position.x != 0)
				newX = Mathf.SmoothDamp(transform.position.x, target.position.x + 2.5f, ref yVelocity, smoothTime);
			// Only x moves; y and z keep where the camera was placed. Example: camera at 0, target
			// at 10, goal 12.5, and SmoothDamp covers part of that gap this frame.
			transform.position = new Vector3(newX, transform.position.y, transform.position.z);

		}
		if (Input.touchCount > 0)
		{
			// Only touches that begin this frame count, and menu is tested before restart, so a
			// touch over both goes to menu.
			for (var i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began)
				{
					if (carexploded)
					{
						// Requiring enabled keeps the button dead until rotate shows it, and
						// loadmenu disabling it stops a repeat tap from starting a second load.
						if (menu.HitTest(touch.position) && menu.enabled == true)
						{
							GetComponent<AudioSource>().PlayOneShot(click);
							StartCoroutine(loadmenu());
						}
						else if (restart.HitTest(touch.position) && restart.enabled == true)
						{
							GetComponent<AudioSource>().PlayOneShot(click);
							StartCoroutine(restartlevel());
						}
					}
				}
			}
		}
	}

	public virtual IEnumerator loadmenu()
	{
		menu.enabled = false;
		yield return new WaitForSeconds(0.5f);
		// Time.timeScale is set back to 1 before loading, so the next scene does not inherit a
		// changed time scale.
		Time.timeScale = 1;
		Application.LoadLevel("Menu");
	}

	public virtual IEnumerator restartlevel()
	{
		restart.enabled = false;
		gameover.enabled = false;
		yield return new WaitForSeconds(0.5f);
		Time.timeScale = 1;
		// Reloads the current scene by index, which restarts this level from its initial state.
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual IEnumerator rotate()
	{
		// Set first because WaitForSeconds counts scaled time; with a slowed or paused clock, the
		// six-second delay below would stretch or never end.
		Time.timeScale = 1;
		gameover.enabled = true;
		gameover.gameObject.SendMessage("FadeIn");
		// From here Update stops moving the camera and accepts taps, though menu and restart stay
		// disabled until the wait ends.
		carexploded = true;
		yield return new WaitForSeconds(6);
		menu.enabled = true;
		restart.enabled = true;
		menu.gameObject.SendMessage("FadeIn");
		restart.gameObject.SendMessage("FadeIn");
	}

	public virtual void TotalDamage(int val)
	{
		myvalueconverted = val;
		print("myvalueconverted = " + myvalueconverted);
		// Only 1, 2 and 3 choose a frame; any other value keeps the previous texture, yet it still
		// plays the sound, shows the stars and is saved. Example: val 2 shows frames[1].
		if (myvalueconverted == 1)
		{
			stars.texture = frames[0];
		}
		else if (myvalueconverted == 2)
		{
			stars.texture = frames[1];
		}
		else if (myvalueconverted == 3)
		{
			stars.texture = frames[2];
		}
		GetComponent<AudioSource>().PlayOneShot(starssnd);
		stars.enabled = true;
		// Each scene name maps to its own PlayerPrefs key, e.g. "Scene05" saves to
		// HouseRunLevel2Stars. A scene not listed saves nothing.
		if (Application.loadedLevelName == "Scene01")
		{
			PlayerPrefs.SetInt("CouchJumpLevel1Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene02")
		{
			PlayerPrefs.SetInt("CouchJumpLevel2Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene03")
		{
			PlayerPrefs.SetInt("CouchJumpLevel3Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene04")
		{
			PlayerPrefs.SetInt("HouseRunLevel1Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene05")
		{
			PlayerPrefs.SetInt("HouseRunLevel2Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene06")
		{
			PlayerPrefs.SetInt("HouseRunLevel3Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene07")
		{
			PlayerPrefs.SetInt("OutFlyLevel1Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene08")
		{
			PlayerPrefs.SetInt("OutFlyLevel2Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene09")
		{
			PlayerPrefs.SetInt("OutFlyLevel3Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene10")
		{
			PlayerPrefs.SetInt("ColoradoLevel1Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene11")
		{
			PlayerPrefs.SetInt("ColoradoLevel2Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene12")
		{
			PlayerPrefs.SetInt("ColoradoLevel3Stars", myvalueconverted);
		}
	}

	public virtual void RemoveStars()
	{
		stars.enabled = false;
	}

	public virtual void SmokeGlassBreak()
	{
	}

	/// <summary>
	/// Overlapping calls share one flag, so the first coroutine to finish clears chasing even if a
	/// later one is still waiting.
	/// </summary>
	public virtual IEnumerator AdjustSmoothTime()
	{
		chasing = true;
		yield return new WaitForSeconds(3);
		chasing = false;
	}

	public virtual void LookAtMe()
	{
		// Freezes the camera x and enables end-screen taps without showing the game-over image or
		// scheduling the buttons.
		carexploded = true;
	}

	public virtual void Main()
	{
	}
}

/// <summary>
/// Same behaviour as CameraControlScene04, except the camera aims 4 units ahead of the target on x
/// instead of 2.5.
/// </summary>
[System.Serializable]
public class CameraControlScene07 : MonoBehaviour
{

	public Transform target;
	private bool carexploded;
	public GUITexture gameover;
	public GUITexture totaldamage;
	public GUITexture menu;
	public GUITexture restart;
	private int myvalueconverted;
	public AudioClip click;
	public GUITexture stars;
	public Texture2D[] frames;
	public AudioClip starssnd;
	public float smoothTime = 0.3f;
	private float yVelocity = 0.0f;
	private bool nomorez;
	private bool chasing;
	private int camerazoom;

	public virtual void Start()
	{
		stars.enabled = false;
		gameover.enabled = false;
		totaldamage.enabled = false;
		camerazoom = 1;
	}

	public virtual void Update()
	{
		if (chasing)
		{
			if (smoothTime <= 0.299f) smoothTime += 0.001f;
		}
		else if (smoothTime >= 0.001f) smoothTime -= 0.001f;
		var newX = transform.position.x;
		if (!carexploded)
		{
			// At an exact x of 0 the camera holds its x for that frame.
			if (target.position.x != 0)
				newX = Mathf.SmoothDamp(transform.position.x, target.position.x + 4, ref yVelocity, smoothTime);
			// Example: camera at 0, target at 10, goal x is 14.
			transform.position = new Vector3(newX, transform.position.y, transform.position.z);
		}
		if (Input.touchCount > 0)
		{
			for (var i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began)
				{
					if (carexploded)
					{
						if (menu.HitTest(touch.position) && menu.enabled == true)
						{
							GetComponent<AudioSource>().PlayOneShot(click);
							StartCoroutine(loadmenu());
						}
						else if (restart.HitTest(touch.position) && restart.enabled == true)
						{
							GetComponent<AudioSource>().PlayOneShot(click);
							StartCoroutine(restartlevel());
						}
					}
				}
			}
		}
	}

	public virtual IEnumerator loadmenu()
	{
		menu.enabled = false;
		yield return new WaitForSeconds(0.5f);
		Time.timeScale = 1;
		Application.LoadLevel("Menu");
	}

	public virtual IEnumerator restartlevel()
	{
		restart.enabled = false;
		gameover.enabled = false;
		yield return new WaitForSeconds(0.5f);
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual IEnumerator rotate()
	{
		Time.timeScale = 1;
		gameover.enabled = true;
		gameover.gameObject.SendMessage("FadeIn");
		carexploded = true;
		yield return new WaitForSeconds(6);
		menu.enabled = true;
		restart.enabled = true;
		menu.gameObject.SendMessage("FadeIn");
		restart.gameObject.SendMessage("FadeIn");
	}

	public virtual void TotalDamage(int val)
	{
		myvalueconverted = val;
		print("myvalueconverted = " + myvalueconverted);
		if (myvalueconverted == 1)
		{
			stars.texture = frames[0];
		}
		else if (myvalueconverted == 2)
		{
			stars.texture = frames[1];
		}
		else if (myvalueconverted == 3)
		{
			stars.texture = frames[2];
		}
		GetComponent<AudioSource>().PlayOneShot(starssnd);
		stars.enabled = true;
		if (Application.loadedLevelName == "Scene01")
		{
			PlayerPrefs.SetInt("CouchJumpLevel1Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene02")
		{
			PlayerPrefs.SetInt("CouchJumpLevel2Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene03")
		{
			PlayerPrefs.SetInt("CouchJumpLevel3Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene04")
		{
			PlayerPrefs.SetInt("HouseRunLevel1Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene05")
		{
			PlayerPrefs.SetInt("HouseRunLevel2Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene06")
		{
			PlayerPrefs.SetInt("HouseRunLevel3Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene07")
		{
			PlayerPrefs.SetInt("OutFlyLevel1Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene08")
		{
			PlayerPrefs.SetInt("OutFlyLevel2Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene09")
		{
			PlayerPrefs.SetInt("OutFlyLevel3Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene10")
		{
			PlayerPrefs.SetInt("ColoradoLevel1Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene11")
		{
			PlayerPrefs.SetInt("ColoradoLevel2Stars", myvalueconverted);
		}
		else if (Application.loadedLevelName == "Scene12")
		{
			PlayerPrefs.SetInt("ColoradoLevel3Stars", myvalueconverted);
		}
	}

	public virtual void RemoveStars()
	{
		stars.enabled = false;
	}

	public virtual void SmokeGlassBreak()
	{
	}

	public virtual IEnumerator AdjustSmoothTime()
	{
		chasing = true;
		yield return new WaitForSeconds(3);
		chasing = false;
	}

	public virtual void LookAtMe()
	{
		carexploded = true;
	}

	public virtual void Main()
	{
	}
}
