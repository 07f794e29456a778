/*
 * Runs one tilt-steered bouncing run for the player object. Start loads the chosen skin, the saved
 * cash and the coin value from PlayerPrefs. Update turns device tilt into sideways motion and
 * wraps the player across the x = ±4.8 edges, and each JumpPad hit launches it upward again.
 * FixedUpdate keeps the clock and distance readouts and handles menu and restart taps, and coin
 * triggers add to the static Cash. If three seconds pass with no pad hit, Update starts Detonate,
 * which reveals the results panel step by step, adds a bonus and saves Cash.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PuppyControlScene01 : MonoBehaviour
{
	/// <summary>
	/// Whole seconds since Awake, which FixedUpdate splits into minutes and secondsconverted: 125
	/// gives 2 and 5, shown as "2:5" with no zero padding.
	/// </summary>
	private int seconds;

	private int secondsconverted;

	private int minutes;

	public GUIText curtime;

	/// <summary>
	/// Counts coins picked up this run; Detonate shows it in carsdestroyed and multiplies it by
	/// trip for the bonus.
	/// </summary>
	private int carsleft;

	public GUIText carsleftgui;

	public Renderer carbody;

	/// <summary>
	/// Static, so one total is shared by every instance and outlives scene loads; Start still
	/// reloads it from MyCoins, and only Detonate writes it back.
	/// </summary>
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

	/// <summary>
	/// Start overwrites this from the highest CashVal key present, or with 5 when none is saved.
	/// </summary>
	public int CoinsValue;

	private float curposy;

	private float nextposy;

	public GameObject camera1;

	/// <summary>
	/// Set by Detonate, so the end sequence runs once even though Update keeps starting it every
	/// frame until the component is disabled.
	/// </summary>
	private bool dead;

	private float trip;

	/// <summary>
	/// The Time.time by which the next JumpPad hit must come; Start and each pad hit set it 3 s
	/// ahead.
	/// </summary>
	private float timer;

	public AudioClip PuppyDieSound;

	private int mycars;

	public virtual void Awake()
	{
		seconds = 0;
		secondsconverted = 0;
		minutes = 0;
		curseconds = Time.time;
		myTransform = transform;
		lastPosition = myTransform.position;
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
		// MyDog is used directly as an index, so MyMaterial needs more entries than the largest
		// saved value.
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
		timer = Time.time + 3f;
	}

	public virtual void Update()
	{
		CashGUI.text = "$" + Cash;
		// An acceleration.y of -0.2 gives movement.x = 1 before the deltaTime and force scaling
		// below.
		movement.x = -Input.acceleration.y * 5f;
		movement.z = 0f;
		if (!controller.isGrounded)
		{
			velocity.y += Physics.gravity.y * Time.deltaTime;
		}
		movement += velocity;
		movement += Physics.gravity;
		movement *= Time.deltaTime;
		controller.Move(movement * force);
		// Leaving past x = 4.8 puts the player at -4.8 and the reverse, so the play area wraps
		// sideways.
		if (transform.position.x > 4.8f)
		{
			Vector3 position = transform.position;
			position.x = -4.8f;
			transform.position = position;
		}
		if (transform.position.x < -4.8f)
		{
			Vector3 position = transform.position;
			position.x = 4.8f;
			transform.position = position;
		}
		// A pad hit at t = 10 sets timer to 13; if no other pad is hit by then, every frame after
		// 13 starts Detonate.
		if (!(timer >= Time.time))
		{
			StartCoroutine(Detonate());
		}
	}

	public virtual void FixedUpdate()
	{
		if (queryUserInput)
		{
			seconds = (int)(Time.time - curseconds);
			secondsconverted = seconds % 60;
			minutes = seconds / 60;
			curtime.text = string.Empty + minutes + ":" + secondsconverted;
			// Adds the path length since the last fixed step, vertical bounces included.
			distanceTravelled += (myTransform.position - lastPosition).magnitude;
			lastPosition = myTransform.position;
			// Distance in hundreds with one decimal: 1234 units gives 12.34, then 123.4, rounds to
			// 123, then 12.3.
			trip = Mathf.Round(distanceTravelled / 100f * 10f) / 10f;
			carsleftgui.text = string.Empty + trip + "/M";
			if (0 < Input.touchCount)
			{
				for (int i = 0; i < Input.touchCount; i++)
				{
					Touch touch = Input.GetTouch(i);
					if (touch.phase == TouchPhase.Began)
					{
						// Only new touches count, and restart is tested only when the touch missed
						// the menu button.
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
				}
			}
		}
		Vector3 position = transform.position;
		position.z = 3f;
		transform.position = position;
	}

	public virtual void OnControllerColliderHit(ControllerColliderHit hit)
	{
		if (hit.gameObject.tag == "JumpPad")
		{
			timer = Time.time + 3f;
			// The pad pushes straight up; sideways speed comes from the tilt each frame, so it
			// does not build up from bounce to bounce.
			velocity = Vector3.zero;
			velocity.y = jumpSpeed;
			GetComponent<AudioSource>().PlayOneShot(airbornsound);
			GetComponent<Animation>().Stop();
			GetComponent<Animation>().wrapMode = WrapMode.Once;
			GetComponent<Animation>().CrossFade("land");
			GetComponent<Animation>().Stop();
			GetComponent<Animation>().Rewind("jump");
			GetComponent<Animation>().CrossFade("jump");
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Coin")
		{
			GetComponent<AudioSource>().PlayOneShot(CoinSound);
			Cash += CoinsValue;
			CashEarned += CoinsValue;
			carsleft++;
			// Destroy takes effect at the end of the frame, so the coin's position is still
			// readable for the popup below.
			Destroy(other.gameObject);
			// The text is set on the referenced TextMesh before it is cloned, so the new popup
			// shows the current coin value.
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
			// Disabling stops Update and FixedUpdate, so the clock stops; this coroutine keeps
			// running.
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
			// Uses the last values FixedUpdate computed before the component was disabled.
			totaltime.text = string.Empty + minutes + ":" + secondsconverted;
			totaltime.enabled = true;
			yield return new WaitForSeconds(0.5f);
			GetComponent<AudioSource>().PlayOneShot(scorecount);
			// As in the 001 part: 1 star for a run under a minute, 2 under two minutes, else 3.
			camera1.gameObject.SendMessage("TotalDamage", minutes < 1 ? 1 : minutes < 2 ? 2 : 3);
			// The bonus is coins times trip, rounded: 7 coins over a trip of 12.3 gives 86.1, so
			// $86.
			bonus.text = "$" + Mathf.RoundToInt(carsleft * trip);
			bonus.enabled = true;
			Cash += Mathf.RoundToInt(carsleft * trip);
			PlayerPrefs.SetInt("MyCoins", Cash);
		}
	}

	public virtual void Main()
	{
	}
}
