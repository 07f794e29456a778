/*
 * Runs one endless-runner session: the character moves forward along x at speed, tilt steers it in
 * z, and obstacles and coins keep spawning ahead of it, while touches on the menu and restart
 * buttons leave or reload the scene. MakeCoins schedules its own next call with Invoke and gets
 * harder with each call. Hitting an object tagged Wall starts Detonate, whose dead flag ends
 * steering and spawning before it reveals the end-of-run stats one at a time. Collected coins add
 * to the static Cash total, which is loaded from PlayerPrefs in Start and saved again in Detonate
 * together with a bonus of coins times distance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class PuppyControlScene07 : MonoBehaviour
{
    private int seconds = 0;
    private int secondsconverted = 0;
    private int minutes = 0;
    public GUIText curtime;
    /// <summary>
    /// Number of coins collected this run. It is shown on the stats panel and multiplied by trip to
    /// get the final bonus.
    /// </summary>
    private int carsleft = 0;
    public GUIText carsleftgui;
    public Renderer carbody;
    [System.NonSerialized]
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
    /// <summary>
    /// Cash from coins in this run only, kept apart from the saved total so the stats panel can
    /// show what this run earned.
    /// </summary>
    private int CashEarned = 0;
    public AudioClip scorecount;
    /// <summary>
    /// Time.time at Awake. The clock in FixedUpdate counts from this value.
    /// </summary>
    private float curseconds;
    private int cars = 0;
    public AudioClip CoinSound;
    private float myvalue = 0f;
    private int myvalueconverted = 0;
    /// <summary>
    /// Gates the clock and distance updates in FixedUpdate.
    /// </summary>
    private bool queryUserInput = true;
    public float force = 3f;
    private CharacterController controller;
    private Vector3 movement;
    public float gravity = 20f;
    public float jumpSpeed = 8f;
    private Vector3 velocity = default(Vector3);
    public AudioClip airbornsound;
    private Transform myTransform;
    private float distanceTravelled;
    private Vector3 lastPosition;
    public int CoinsValue = 0;
    private float curposy = 0f;
    private float nextposy = 0f;
    public GameObject camera1;
    private bool dead = false;
    /// <summary>
    /// Distance covered in units of 100, rounded to one decimal place. It is set in FixedUpdate and
    /// used in the bonus.
    /// </summary>
    private float trip = 0f;
    public AudioClip PuppyDieSound;
    public AudioClip WallHit;
    private Vector3 ObteclePos = default(Vector3);
    public GameObject[] Obstecles;
    private int whichObstecle = 0;
    private float ObsteclesHowOften = 0f;
    /// <summary>
    /// Number of spawn calls made so far. MakeCoins uses it to pick the difficulty band.
    /// </summary>
    private int howhard = 0;
    /// <summary>
    /// Forward x speed used by Update. MakeCoins raises it to 8, 9 and 10 in the later bands; until
    /// then it keeps its inspector value.
    /// </summary>
    public int speed = 0;
    private int mycars = 0;

    /// <summary>
    /// Spawns one obstacle group or coin row ahead of the player, then schedules its own next call
    /// after ObsteclesHowOften seconds. The chain stops only when dead is set.
    /// </summary>
    public virtual void MakeCoins()
    {
        if (!dead)
        {
            howhard++;
            print("howhard = " + howhard);
            ObteclePos.x = myTransform.position.x;
            // Base spawn point is 11 to 20 units ahead of the player's current x. The difficulty
            // bands below push it further ahead.
            ObteclePos.x = ObteclePos.x + Random.Range(11f, 20f);
            ObsteclesHowOften = Random.Range(1f, 2f);
            ObteclePos.y = -4.5f;
            // Picks a value from 0 to 69 and caps it at 54, so 16 of the 70 outcomes (54 to 69)
            // give the coin row. Obstecles must have at least 55 entries.
            whichObstecle = Random.Range(0, 70);
            if (whichObstecle > 54)
            {
                whichObstecle = 54;
            }
            // Bands are checked from hardest down. For example, on call 45 the x offset is 3 to 7
            // units, the next spawn comes 0.3 to 0.8 s later, and speed becomes 9. Up to call 15
            // the base values from above stay in place.
            if (howhard > 60)
            {
                ObteclePos.x = ObteclePos.x + Random.Range(1f, 5f);
                ObsteclesHowOften = Random.Range(0.1f, 0.5f);
                speed = 10;
            }
            else if (howhard > 40)
            {
                ObteclePos.x = ObteclePos.x + Random.Range(3f, 7f);
                ObsteclesHowOften = Random.Range(0.3f, 0.8f);
                speed = 9;
            }
            else if (howhard > 30)
            {
                ObteclePos.x = ObteclePos.x + Random.Range(5f, 9f);
                ObsteclesHowOften = Random.Range(0.5f, 1f);
                speed = 8;
            }
            else if (howhard > 15)
            {
                ObteclePos.x = ObteclePos.x + Random.Range(7f, 11f);
                ObsteclesHowOften = Random.Range(1f, 2f);
            }
            if (whichObstecle < 3)
            {
                ObteclePos.y = -4.2f;
                ObteclePos.z = Random.Range(-3.1f, 0.1f);
                // Random.Range with ints excludes the upper bound, so this places 2 or 3 copies 2
                // units apart in z. For example, starting at z = -3 they land at -1, 1 and 3.
                for (int i = 0, count = Random.Range(2, 4); i < count; i++)
                {
                    ObteclePos.z = ObteclePos.z + 2;
                    Instantiate(Obstecles[whichObstecle], ObteclePos, Obstecles[whichObstecle].transform.rotation);
                }
            }
            else if (whichObstecle < 15)
            {
                ObteclePos.y = -4.5f;
                ObteclePos.z = Random.Range(-4f, 1f);
                // One or two copies, each 2 units further along z than the last.
                for (int i = 0, count = Random.Range(1, 3); i < count; i++)
                {
                    ObteclePos.z = ObteclePos.z + 2;
                    Instantiate(Obstecles[whichObstecle], ObteclePos, Obstecles[whichObstecle].transform.rotation);
                }
            }
            else if (whichObstecle < 29)
            {
                ObteclePos.y = -4.3f;
                ObteclePos.z = Random.Range(-3.8f, 1.8f);
                for (int i = 0, count = Random.Range(1, 3); i < count; i++)
                {
                    ObteclePos.z = ObteclePos.z + 2;
                    Instantiate(Obstecles[whichObstecle], ObteclePos, Obstecles[whichObstecle].transform.rotation);
                }
            }
            else
            {
                if (whichObstecle == 54)
                {
                    // Coin row: shifted a further 11 to 20 units ahead at a random z, with 5 to 9
                    // coins spaced 1 unit apart along x.
                    ObteclePos.x = ObteclePos.x + Random.Range(11f, 20f);
                    ObteclePos.z = Random.Range(-4f, 4f);
                    for (int i = 0, count = Random.Range(5, 10); i < count; i++)
                    {
                        ObteclePos.x = ObteclePos.x + 1;
                        ObteclePos.y = -4f;
                        Instantiate(Obstecles[whichObstecle], ObteclePos, Obstecles[whichObstecle].transform.rotation);
                    }
                }
                else
                {
                    ObteclePos.y = -4.5f;
                    ObteclePos.z = Random.Range(-1.6f, 1.6f);
                    Instantiate(Obstecles[whichObstecle], ObteclePos, Obstecles[whichObstecle].transform.rotation);
                }
            }
            // Invoke looks the method up by name, so renaming MakeCoins breaks the chain.
            Invoke("MakeCoins", ObsteclesHowOften);
        }
        else
        {
            // After death, this stops the spawn call scheduled last.
            CancelInvoke();
        }
    }

    public virtual void Awake()
    {
        seconds = 0;
        secondsconverted = 0;
        minutes = 0;
        curseconds = Time.time;
        myTransform = transform;
        lastPosition = myTransform.position;
        // First spawn interval. MakeCoins overwrites it on every call.
        ObsteclesHowOften = Random.Range(1f, 2f);
    }

    public virtual void Start()
    {
        // Hides the end-of-run stats panel until Detonate reveals it.
        finishlinestats.enabled = false;
        carsdestroyed.enabled = false;
        cashearned.enabled = false;
        totaltime.enabled = false;
        bonus.enabled = false;
        controller = (CharacterController)GetComponent(typeof(CharacterController));
        // The saved MyDog value is used as an index into MyMaterial, so it must stay below
        // MyMaterial.Length.
        if (PlayerPrefs.HasKey("MyDog"))
        {
            mycars = PlayerPrefs.GetInt("MyDog");
        }
        else
        {
            mycars = 0;
        }
        // Selected skin, used directly as an index into MyMaterial.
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
        // Keys are tested from CashVal05 down, so the highest saved coin-value level wins. Without
        // any of them, a coin is worth 5.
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
        GetComponent<Animation>()["walk"].speed = 2;
        GetComponent<Animation>().CrossFade("walk");
    }

    public virtual void Update()
    {
        // Runs even after death, so the cash label follows the bonus that Detonate adds while the
        // component is still enabled.
        CashGUI.text = "$" + Cash;
        if (!dead)
        {
            // Keeps the accumulated fall speed in y and sets forward motion along x to speed.
            movement = new Vector3(1, movement.y, 1);
            movement.x = movement.x * speed;
            GetComponent<Animation>().wrapMode = WrapMode.Loop;
            GetComponent<Animation>()["walk"].speed = 2;
            GetComponent<Animation>().CrossFade("walk");
            // Tilt steering. A device z-tilt of -0.7 gives no sideways motion, and -0.5 gives
            // -(0.2)*30 = -6 units per second.
            movement.z = -(Input.acceleration.z + 0.7f) * 30;
        }
        // Once dead, x and z keep their last values, so the body keeps sliding until Detonate
        // disables this component. The fall speed builds up while off the ground.
        if (controller.isGrounded) movement.y = 0;
        else
        {
            movement.y = movement.y - gravity * Time.deltaTime;
        }
        // Button taps are read on TouchPhase.Began, even after death, so the player can always
        // leave or restart.
        if (Input.touchCount > 0)
        {
            for (var i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Began)
                {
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
        // Scaled by the frame time, so movement holds units per second. The z clamp after it keeps
        // the character within ±4 of the track centre.
        controller.Move(movement * Time.deltaTime);
        if (transform.position.z > 4)
        {
            Vector3 position = transform.position;
            position.z = 4f;
            transform.position = position;
        }
        else if (transform.position.z < -4)
        {
            Vector3 position = transform.position;
            position.z = -4f;
            transform.position = position;
        }
    }

    public virtual void FixedUpdate()
    {
        if (queryUserInput)
        {
            // Whole seconds since Awake, split for display. For example, 125 s shows as "2:5",
            // because seconds are not zero-padded.
            seconds = (int)(Time.time - curseconds);
            secondsconverted = seconds % 60;
            minutes = seconds / 60;
            curtime.text = string.Empty + minutes + ":" + secondsconverted;
            // Adds the straight-line distance moved since the last physics step, so falling and
            // sideways motion count too.
            distanceTravelled += (myTransform.position - lastPosition).magnitude;
            lastPosition = myTransform.position;
            // For example, a distance of 1234 gives 12.34 × 10 = 123.4, which rounds to 123 and is
            // shown as 12.3/M.
            trip = Mathf.Round(distanceTravelled / 100 * 10f) / 10f;
            carsleftgui.text = string.Empty + trip + "/M";
        }
    }

    public virtual void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (hit.gameObject.tag == "Wall")
        {
            // The Land animation plays on every wall contact. The !dead check keeps the hit sound
            // and Detonate to the first contact.
            GetComponent<Animation>().wrapMode = WrapMode.Once;
            GetComponent<Animation>().CrossFade("Land");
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
            // Both the saved total and this run's earnings grow by the current coin value.
            Cash = Cash + CoinsValue;
            CashEarned = CashEarned + CoinsValue;
            carsleft++;
            // Destroy takes effect at the end of the frame, so the coin's position can still be
            // read for the popup below.
            Destroy(other.gameObject);
            // The text is set on the template before it is cloned, so the spawned popup shows the
            // value.
            Points3D.text = "Cash $" + CoinsValue;
            Instantiate(Points3D, other.gameObject.transform.position, Points3D.gameObject.transform.rotation);
        }
    }

    public virtual IEnumerator loadmenu()
    {
        // The 0.5 s delay lets the click sound play before the scene changes. The time scale is
        // reset so the loaded scene runs at normal speed.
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

    /// <summary>
    /// Ends the run at most once. Setting dead stops steering input and the spawn chain, and then
    /// the stats are revealed step by step with pauses.
    /// </summary>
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
            // Stops Update and FixedUpdate, which freezes the clock and distance at their last
            // values. This coroutine keeps running, because disabling a MonoBehaviour does not
            // stop its coroutines.
            enabled = false;
            GetComponent<AudioSource>().loop = true;
            if (!GetComponent<AudioSource>().isPlaying)
            {
                GetComponent<AudioSource>().Play();
            }
            Vector3 firepos = myTransform.position;
            firepos.y = firepos.y + 0.847f;
            yield return new WaitForSeconds(1f);
            GetComponent<AudioSource>().PlayOneShot(scorecount);
            finishlinestats.enabled = true;
            yield return new WaitForSeconds(0.5f);
            GetComponent<AudioSource>().PlayOneShot(scorecount);
            // The coin count, shown in the field named carsdestroyed.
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
            // Bonus is coins times trip, rounded. For example, 7 coins over 12.3 gives 86.1, so 86
            // is shown, added to Cash and saved.
            bonus.text = "$" + Mathf.RoundToInt(carsleft * trip);
            bonus.enabled = true;
            Cash = Cash + Mathf.RoundToInt(carsleft * trip);
            PlayerPrefs.SetInt("MyCoins", Cash);
        }
    }

    public virtual void Main()
    {
        // The first spawn happens after 5 s; each spawn schedules the next at its band's interval.
        Invoke("MakeCoins", 5f);
    }
}
