/*
 * Runs an auto-running level. While grounded and not docking, the player moves right at 6 units
 * per second. Holding a touch on jumparea jumps, and touching dockarea shrinks the controller
 * collider and plays dock. MakeCoins, first scheduled from Main, spawns an obstacle ahead of the
 * player and reschedules itself, spawning closer and sooner as its count grows. FixedUpdate keeps
 * the clock and distance readouts, and coin triggers add to the static Cash. Touching a Wall
 * starts Detonate, which reveals the results panel, adds a bonus and saves Cash.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PuppyControlScene04 : MonoBehaviour
{
	private int seconds;

	private int secondsconverted;

	private int minutes;

	public GUIText curtime;

	private int carsleft;

	public GUIText carsleftgui;

	public Renderer carbody;

	[NonSerialized]
	public static int Cash;

	public GUIText CashGUI;

	public TextMesh Points3D;

	public Texture[] MyMaterial;

	public GUITexture menu;

	public AudioClip click;

	public GUITexture restart;

	public GUITexture finishlinestats;

	public GUIText carsdestroyed;

	public GUIText cashearned;

	public GUIText totaltime;

	public GUIText bonus;

	private int CashEarned;

	public AudioClip scorecount;

	private float curseconds;

	private int cars;

	public AudioClip CoinSound;

	private float myvalue;

	private int myvalueconverted;

	private bool queryUserInput = true;

	public float force = 3f;

	private CharacterController controller;

	private Vector3 movement;

	public float gravity = 20f;

	public float jumpSpeed = 8f;

	private Vector3 velocity;

	public AudioClip airbornsound;

	private Transform myTransform;

	private float distanceTravelled;

	private Vector3 lastPosition;

	public int CoinsValue;

	private float curposy;

	private float nextposy;

	public GameObject camera1;

	private bool dead;

	private float trip;

	public AudioClip PuppyDieSound;

	public AudioClip WallHit;

	public GUITexture jumparea;

	public GUITexture dockarea;

	/// <summary>
	/// True while a touch is on dockarea; it keeps Update from rebuilding movement and restoring
	/// the full-size collider.
	/// </summary>
	private bool docking;

	private Vector3 ObteclePos;

	/// <summary>
	/// Must hold at least seven prefabs, since MakeCoins picks indices 0 to 6.
	/// </summary>
	public GameObject[] Obstecles;

	private int whichObstecle;

	/// <summary>
	/// Integer Random.Range excludes its upper bound, so (3, 5) yields 3 or 4 seconds.
	/// </summary>
	private int ObsteclesHowOften;

	/// <summary>
	/// Counts spawns so far; past 15, 30, 40 and 60, obstacles with indices 0 to 3 come closer and
	/// more often.
	/// </summary>
	private int howhard;

	private int mycars;

	/// <summary>
	/// Spawns one obstacle ahead of the player and schedules the next; Main starts it, and it
	/// cancels itself once dead.
	/// </summary>
	public virtual void MakeCoins()
	{
		// Once Detonate has set dead, the next scheduled call cancels every pending Invoke on this
		// component and spawns nothing.
		if (dead)
		{
			CancelInvoke();
			return;
		}
		howhard++;
		print("howhard = " + howhard);
		// The next spawn comes after this many seconds, or a band's value below.
		ObsteclesHowOften = UnityEngine.Random.Range(3, 5);
		ObteclePos.x = myTransform.position.x;
		ObteclePos.x += UnityEngine.Random.Range(10f, 20f);
		ObteclePos.z = 0.2f;
		ObteclePos.y = -4.5f;
		// Range(0, 10) gives 0 to 9, and the clamp maps 7, 8 and 9 to 6, so index 6 comes up 4
		// times in 10 and each other index once in 10.
		whichObstecle = UnityEngine.Random.Range(0, 10);
		if (whichObstecle > 6)
		{
			whichObstecle = 6;
		}
		// The first matching band wins: with howhard at 45 and index 2, the obstacle lands 4 to 17
		// units ahead and the next one comes in 2 or 3 s.
		if (whichObstecle < 4 && howhard > 60)
		{
			ObteclePos.x -= UnityEngine.Random.Range(5f, 7f);
			ObsteclesHowOften = UnityEngine.Random.Range(1, 3);
		}
		else if (whichObstecle < 4 && howhard > 40)
		{
			ObteclePos.x -= UnityEngine.Random.Range(3f, 6f);
			ObsteclesHowOften = UnityEngine.Random.Range(2, 4);
		}
		else if (whichObstecle < 4 && howhard > 30)
		{
			ObteclePos.x -= UnityEngine.Random.Range(2f, 5f);
			ObsteclesHowOften = UnityEngine.Random.Range(3, 5);
		}
		else if (whichObstecle < 4 && howhard > 15)
		{
			ObteclePos.x -= UnityEngine.Random.Range(1f, 4f);
			// Range(4, 5) always returns 4.
			ObsteclesHowOften = UnityEngine.Random.Range(4, 5);
		}
		Instantiate(Obstecles[whichObstecle], ObteclePos, Obstecles[whichObstecle].transform.rotation);
		Invoke("MakeCoins", ObsteclesHowOften);
	}

	public virtual void Awake()
	{
		seconds = 0;
		secondsconverted = 0;
		minutes = 0;
		curseconds = Time.time;
		myTransform = transform;
		lastPosition = myTransform.position;
		ObsteclesHowOften = UnityEngine.Random.Range(3, 5);
	}

	public virtual void Start()
	{
		finishlinestats.enabled = false;
		carsdestroyed.enabled = false;
		cashearned.enabled = false;
		totaltime.enabled = false;
		bonus.enabled = false;
		controller = (CharacterController)GetComponent(typeof(CharacterController));
		if (PlayerPrefs.HasKey("MyDog"))
		{
			mycars = PlayerPrefs.GetInt("MyDog");
		}
		else
		{
			mycars = 0;
		}
		carbody.material.mainTexture = MyMaterial[mycars];
		if (PlayerPrefs.HasKey("MyCoins"))
		{
			Cash = PlayerPrefs.GetInt("MyCoins");
		}
		else
		{
			Cash = 0;
		}
		carsleft = 0;
		if (PlayerPrefs.HasKey("CashVal05"))
		{
			CoinsValue = PlayerPrefs.GetInt("CashVal05");
		}
		else if (PlayerPrefs.HasKey("CashVal04"))
		{
			CoinsValue = PlayerPrefs.GetInt("CashVal04");
		}
		else if (PlayerPrefs.HasKey("CashVal03"))
		{
			CoinsValue = PlayerPrefs.GetInt("CashVal03");
		}
		else if (PlayerPrefs.HasKey("CashVal02"))
		{
			CoinsValue = PlayerPrefs.GetInt("CashVal02");
		}
		else if (PlayerPrefs.HasKey("CashVal01"))
		{
			CoinsValue = PlayerPrefs.GetInt("CashVal01");
		}
		else
		{
			CoinsValue = 5;
		}
		GetComponent<Animation>().wrapMode = WrapMode.Loop;
		GetComponent<Animation>().CrossFade("run");
	}

	public virtual void Update()
	{
		CashGUI.text = "$" + Cash;
		// On the ground, movement is rebuilt every frame with x = 6 and y = 1, and the collider
		// goes back to full size after docking.
		if (controller.isGrounded && !dead && !docking)
		{
			movement = new Vector3(1f, 1f, 0f);
			movement.x *= 6f;
			GetComponent<Animation>().wrapMode = WrapMode.Loop;
			GetComponent<Animation>().CrossFade("run");
			controller.center = new Vector3(0f, 0.49f, 0f);
			controller.radius = 0.4f;
		}
		movement.z = 0f;
		if (!controller.isGrounded)
		{
			// In the air, x keeps its last value and y loses gravity * deltaTime each frame; with
			// gravity 20 and jumpSpeed 8, the upward speed is gone after 0.4 s.
			movement.y -= gravity * Time.deltaTime;
		}
		if (0 < Input.touchCount)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began)
				{
					// A new touch on dockarea shrinks the collider to radius 0.2, centred at 0.25,
					// and plays dock once.
					if (dockarea.HitTest(touch.position) && !dead)
					{
						docking = true;
						controller.radius = 0.2f;
						controller.center = new Vector3(0f, 0.25f, 0f);
						GetComponent<Animation>().wrapMode = WrapMode.Once;
						GetComponent<Animation>().Play("dock");
					}
					if (menu.HitTest(touch.position))
					{
						GetComponent<AudioSource>().Stop();
						GetComponent<AudioSource>().PlayOneShot(click);
						StartCoroutine(loadmenu());
					}
					else if (restart.HitTest(touch.position))
					{
						GetComponent<AudioSource>().Stop();
						GetComponent<AudioSource>().PlayOneShot(click);
						StartCoroutine(loadrestart());
					}
				}
				// Held touches control jumping and docking; a jump needs the player grounded and
				// sets movement.y, which the airborne branch then pulls down.
				if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved)
				{
					if (jumparea.HitTest(touch.position) && controller.isGrounded && !dead)
					{
						GetComponent<Animation>().wrapMode = WrapMode.Once;
						if (!GetComponent<Animation>().IsPlaying("jump"))
						{
							GetComponent<Animation>().CrossFade("jump");
						}
						movement.y = jumpSpeed;
					}
					// Each held touch rewrites docking, so with several fingers down the last one
					// in the list decides; with no fingers down, the else below ends docking.
					if (dockarea.HitTest(touch.position) && !dead)
					{
						docking = true;
						controller.radius = 0.2f;
						controller.center = new Vector3(0f, 0.25f, 0f);
					}
					else
					{
						docking = false;
					}
				}
			}
		}
		else
		{
			docking = false;
		}
		// Movement is in units per second, so it is scaled by frame time here.
		controller.Move(movement * Time.deltaTime);
	}

	public virtual void FixedUpdate()
	{
		if (queryUserInput)
		{
			seconds = (int)(Time.time - curseconds);
			secondsconverted = seconds % 60;
			minutes = seconds / 60;
			curtime.text = string.Empty + minutes + ":" + secondsconverted;
			// Distance includes vertical travel; trip keeps one decimal of hundreds, so 1234 units
			// shows as "12.3/M".
			distanceTravelled += (myTransform.position - lastPosition).magnitude;
			lastPosition = myTransform.position;
			trip = Mathf.Round(distanceTravelled / 100f * 10f) / 10f;
			carsleftgui.text = string.Empty + trip + "/M";
		}
		Vector3 position = transform.position;
		position.z = 0f;
		transform.position = position;
	}

	public virtual void OnControllerColliderHit(ControllerColliderHit hit)
	{
		// Only Wall contacts end the run; the dead check keeps the hit sound from replaying on
		// later contacts.
		if (hit.gameObject.tag == "Wall")
		{
			GetComponent<Animation>().wrapMode = WrapMode.Once;
			GetComponent<Animation>().CrossFade("land");
			if (!dead)
			{
				GetComponent<AudioSource>().PlayOneShot(WallHit);
				StartCoroutine(Detonate());
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Coin")
		{
			GetComponent<AudioSource>().PlayOneShot(CoinSound);
			// Cash is the saved total plus this run's coins, while CashEarned holds only this
			// run's coins.
			Cash += CoinsValue;
			CashEarned += CoinsValue;
			carsleft++;
			// Destroy is deferred to the end of the frame, so the coin's position is still valid
			// for the popup.
			Destroy(other.gameObject);
			Points3D.text = "Cash $" + CoinsValue;
			Instantiate(Points3D, other.gameObject.transform.position, Points3D.gameObject.transform.rotation);
		}
	}

	public virtual IEnumerator loadmenu()
	{
		yield return new WaitForSeconds(0.5f);
		Time.timeScale = 1f;
		Application.LoadLevel("Menu");
	}

	public virtual IEnumerator loadrestart()
	{
		yield return new WaitForSeconds(0.5f);
		Time.timeScale = 1f;
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual Vector3 Target()
	{
		return myTransform.position;
	}

	public virtual IEnumerator Detonate()
	{
		if (!dead)
		{
			dead = true;
			camera1.gameObject.SendMessage("rotate");
			GetComponent<AudioSource>().Stop();
			GetComponent<AudioSource>().PlayOneShot(PuppyDieSound);
			camera1.GetComponent<AudioSource>().Stop();
			yield return new WaitForSeconds(1f);
			// Disabling stops Update and FixedUpdate, so clock, movement and input freeze; this
			// coroutine keeps running.
			enabled = false;
			GetComponent<AudioSource>().loop = true;
			if (!GetComponent<AudioSource>().isPlaying)
			{
				GetComponent<AudioSource>().Play();
			}
			Vector3 firepos = myTransform.position;
			firepos.y += 0.847f;
			yield return new WaitForSeconds(1f);
			GetComponent<AudioSource>().PlayOneShot(scorecount);
			finishlinestats.enabled = true;
			yield return new WaitForSeconds(0.5f);
			GetComponent<AudioSource>().PlayOneShot(scorecount);
			carsdestroyed.text = string.Empty + carsleft;
			carsdestroyed.enabled = true;
			yield return new WaitForSeconds(0.5f);
			GetComponent<AudioSource>().PlayOneShot(scorecount);
			cashearned.text = "$" + CashEarned;
			cashearned.enabled = true;
			yield return new WaitForSeconds(0.5f);
			GetComponent<AudioSource>().PlayOneShot(scorecount);
			totaltime.text = string.Empty + minutes + ":" + secondsconverted;
			totaltime.enabled = true;
			yield return new WaitForSeconds(0.5f);
			GetComponent<AudioSource>().PlayOneShot(scorecount);
			// As in the 001 part: 1 star for a run under a minute, 2 under two minutes, else 3.
			camera1.gameObject.SendMessage("TotalDamage", minutes < 1 ? 1 : minutes < 2 ? 2 : 3);
			// The bonus is coins times trip, rounded: 4 coins over a trip of 12.3 gives 49.2, so
			// $49.
			bonus.text = "$" + Mathf.RoundToInt(carsleft * trip);
			bonus.enabled = true;
			Cash += Mathf.RoundToInt(carsleft * trip);
			// Cash is saved only here, so the MyCoins value that Start reloads includes this
			// bonus.
			PlayerPrefs.SetInt("MyCoins", Cash);
		}
	}

	public virtual void Main()
	{
		// The first spawn comes after 5 s; each spawn schedules the next.
		Invoke("MakeCoins", 5f);
	}
}
