/*
 * Drives a forward-running player with a CharacterController that device tilt steers sideways.
 * Update moves it at speed along x and at a tilt-derived rate along z, clamping z to ±3.5, and
 * FixedUpdate tracks elapsed time and distance for the HUD. MakeCoins spawns obstacle prefabs
 * ahead in several layouts and re-invokes itself after a fractional delay. As its counter howhard
 * passes 15, 30, 40 and 60, it shortens those delays and raises speed. A Wall hit runs Detonate
 * once; it sets the shared dead flag, which stops movement and spawning, then reveals the results
 * and saves the coin total to PlayerPrefs.
 */
using UnityEngine;
using Vectrosity;
using System.Collections;

public class PuppyControlScene07CSharp : MonoBehaviour
{
    private bool queryUserInput = true;
    

    private float seconds = 0f;
    private float secondsconverted = 0f;
    private int minutes;
    public UILabel curtime;

    private int carsleft;
    public UILabel carsleftgui;
    public Renderer carbody;
    /// <summary>
    /// Static, so every instance shares it; Start reloads it from "MyCoins" and Detonate writes it
    /// back.
    /// </summary>
    private static int Cash;
    public UILabel CashGUI;
    public Texture[] MyMaterial;
    public AudioClip click;
    public GameObject finishlinestats;
    public UILabel carsdestroyed;
    public UILabel cashearned;
    public UILabel totaltime;
    public UILabel bonus; 
    private int CashEarned;
    public AudioClip scorecount;
    private float curseconds;
    private int cars=0;
    public AudioClip CoinSound;

    private float myvalue;
    private int myvalueconverted;

    CharacterController controller;
    Vector3 movement;
    Vector3 velocity;
    public AudioClip airbornsound;
    Transform myTransform;
    
    public float force = 3;

    float distanceTravelled;
	Vector3 lastPosition;

    public int CoinsValue = 1;
    private float curposy;
    private float nextposy;
    public GameObject camera1;
    /// <summary>
    /// Set only in Detonate; once true, Update stops moving the controller and MakeCoins cancels
    /// its pending call instead of spawning.
    /// </summary>
    private bool dead = false;
    private float trip;
    

    float gravity = 20;
    private bool docking;
    private Vector3 ObteclePos;
    public float jumpSpeed = 8;
    public GameObject[] Obstecles;
    private int whichObstecle;
    /// <summary>
    /// A float here, so spawn delays can be fractions of a second.
    /// </summary>
    private float ObsteclesHowOften ;
    private int howhard;
    private int mycars;
    public AudioClip WallHit;
   

    void MakeCoins()
    {
        if (!dead)
        {
            // Counts spawns and serves as the difficulty level, checked against 60, 40, 30 and 15
            // below.
            howhard++;
            print("howhard = " + howhard);

            ObteclePos.x = myTransform.position.x;
            ObteclePos.x += Random.Range(11F, 20F);
            ObsteclesHowOften = Random.Range(1F, 2F);
       
            ObteclePos.y = -4.5f;
            // Yields 0 to 69; clamping makes index 54 come up 16 times in 70, and Obstecles needs
            // at least 55 entries.
            whichObstecle = Random.Range(0, 70);

            if (whichObstecle > 54)
            {
                whichObstecle = 54;
            }

            // Every layout is affected. Each band pushes the spawn further ahead and shortens the
            // next delay, and all but the lowest raise speed. Example: howhard 65 adds 1–5 more
            // ahead, waits 0.1–0.5 s and sets speed 10; between 16 and 30 speed is left unchanged.
            if (howhard > 60)
            {
                ObteclePos.x += Random.Range(1F, 5F);
                ObsteclesHowOften = Random.Range(.1F, .5F);
                speed = 10;
            }
            else
                if (howhard > 40)
                {
                    ObteclePos.x += Random.Range(3F, 7F);
                    ObsteclesHowOften =  Random.Range(.3F, .8F);
                    speed = 9;
                }
                else
                    if (howhard > 30)
                    {
                        ObteclePos.x += Random.Range(5F, 9F);
                        ObsteclesHowOften = Random.Range(.5F, 1F);
                        speed = 8;
                    }
                    else
                        if (howhard > 15)
                        {
                            ObteclePos.x += Random.Range(7F, 11F);
                            ObsteclesHowOften = Random.Range(1F, 2F);

                        }

        
            // Indexes 0–2 build a row across z of 2 or 3 items spaced 2 apart at y -4.2.
            if(whichObstecle < 3)
            {
                ObteclePos.y = -4.2F;

                ObteclePos.z =Random.Range(-3.1f, .1f);

                // The row length is drawn once per row.
                for (int i = 0, count = Random.Range(2, 4); i < count; i++)
                {

                    // The offset comes before each spawn, so the first item sits 2 past the drawn
                    // start. Example: start -3.1 with 3 items gives z -1.1, 0.9 and 2.9.
                    ObteclePos.z += 2F;
                  
                    Instantiate(Obstecles[whichObstecle], ObteclePos, Obstecles[whichObstecle].transform.rotation);

                }
            }else
             
            if(whichObstecle < 15)
            {
                ObteclePos.y = -4.5F;
                ObteclePos.z = Random.Range(-4f, 1f);

                // Integer Random.Range(1, 3) gives 1 or 2 items.
                for (int i = 0, count = Random.Range(1, 3); i < count; i++)
                {

                    ObteclePos.z += 2F;

                    Instantiate(Obstecles[whichObstecle], ObteclePos, Obstecles[whichObstecle].transform.rotation);

                }
            }else

                if (whichObstecle < 29)
                {
                    // Indexes 15–28 use the same pattern one step lower, at y -4.3.
                    ObteclePos.y = -4.3F;
                    ObteclePos.z = Random.Range(-3.8f, 1.8f);

                    for (int i = 0, count = Random.Range(1, 3); i < count; i++)
                    {

                        ObteclePos.z += 2F;

                        Instantiate(Obstecles[whichObstecle], ObteclePos, Obstecles[whichObstecle].transform.rotation);

                    }
                }
                else if (whichObstecle == 54)
                {
                    // Index 54 makes a line along x of 5 to 9 items spaced 1 apart at one random
                    // z, pushed a further 11–20 ahead.
                    ObteclePos.x += Random.Range(11F, 20F);
                    ObteclePos.z = Random.Range(-4f, 4f);

                    for (int i = 0, count = Random.Range(5, 10); i < count; i++)
                    {

                        ObteclePos.x += 1;
                        ObteclePos.y = -4F;

                        Instantiate(Obstecles[whichObstecle], ObteclePos, Obstecles[whichObstecle].transform.rotation);

                    }
                }
                else
                {

                    // Indexes 29–53 spawn a single item near the centre line.
                    ObteclePos.y = -4.5F;
                    ObteclePos.z = Random.Range(-1.6f, 1.6f);
                  
                    Instantiate(Obstecles[whichObstecle], ObteclePos, Obstecles[whichObstecle].transform.rotation);
                }

            // Re-arms the chain with this call's interval; the very first call instead comes from
            // Start after 5 seconds.
            Invoke("MakeCoins", ObsteclesHowOften);
        }
        else
        {
          CancelInvoke();
        }
    }
   

    void Awake()
    {
        seconds = 0.0f;
        secondsconverted = 0.0f;
        minutes = 0;
        curseconds = Time.time;
        myTransform = transform;
        lastPosition = myTransform.position;
        ObsteclesHowOften = Random.Range(1F, 2F);
    }
    public AudioClip PuppyDieSound;
    
    AudioSource MyAudio;

    /// <summary>
    /// Start doesn't look it up, so it comes from the Inspector.
    /// </summary>
    public Animation MyAnim;
   
    void Start()
    {
        MyAudio = GetComponent<AudioSource>();
        controller = GetComponent<CharacterController>();

       

        if (PlayerPrefs.HasKey("MyDog"))
        {
            // Stored skin index into MyMaterial; it must be below MyMaterial.Length or the lookup
            // below throws.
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
        // Takes the coin value from the highest-numbered CashVal key that exists, checking 05 down
        // to 01, and falls back to 1 when none is set.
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
        }else if (PlayerPrefs.HasKey("CashVal01"))
        {
            CoinsValue = PlayerPrefs.GetInt("CashVal01");
        }else
        {
            CoinsValue = 1;
        }

        MyAnim.wrapMode = WrapMode.Loop;
        MyAnim["walk"].speed  = 2.0f;
        MyAnim.CrossFade("walk", 0.5f);

        // The first spawn comes after 5 seconds; each spawn schedules the next at its band's interval.
        Invoke("MakeCoins", 5F);
        

    }
    /// <summary>
    /// Its starting value comes from the Inspector; MakeCoins raises it to 8, 9 and then 10.
    /// </summary>
    public int speed;
    void Update()
    {
        CashGUI.text = "$" + Cash;
        if (controller.isGrounded && !dead && !docking)
        {
            movement = new Vector3(1, 1, 1);
            movement.x *= speed;
            // Integer division: speed 10 or 9 gives 3, 8 gives 2.
            MyAnim["walk"].speed  = speed/3;
            MyAnim.wrapMode = WrapMode.Loop;
            MyAnim.CrossFade("walk", 0.5f);


            // Tilt steering: acceleration z of -0.7 gives 0, -0.5 gives -6 per second and -0.9
            // gives +6.
            movement.z =-(Input.acceleration.z+.7f) * 30f;

        }

		// Apply gravity: the fall speed builds up while off the ground
		if (controller.isGrounded) movement.y = 0f; 
        else
        {

             // Airborne, y loses 20 per second; on the ground it is reset to 0.
             movement.y -= gravity * Time.deltaTime;  
        }


        // Once dead the player stays where it stopped.
        if (!dead)
        {
            // Move the controller

            controller.Move(movement * Time.deltaTime);
            
        }

        // Runs after Move so lateral position stays within ±3.5 even when tilt overshoots.
        if(transform.position.z > 3.5){
			transform.position = new Vector3(myTransform.position.x, myTransform.position.y, 3.5f);
		}else if(transform.position.z < -3.5){
			transform.position = new Vector3(myTransform.position.x, myTransform.position.y, -3.5f);
		}


       

    }

    void FixedUpdate()
    {
        if (queryUserInput)
        {
            // Example: 75.3 s elapsed gives minutes 1 and 15.3, shown as "1:15.3".
            seconds = Time.time - curseconds;
            secondsconverted = seconds % 60;
            minutes = (int) (seconds / 60F);
            curtime.text = string.Empty + minutes + ":" + secondsconverted.ToString("F1");

            distanceTravelled += (myTransform.position - lastPosition).magnitude;
            lastPosition = myTransform.position;
            // Rounds distance/100 to one decimal: 1234 units gives 12.3, shown "12.3/M".
            trip = Mathf.Round(distanceTravelled  / 100f * 10f) / 10f;
            carsleftgui.text = string.Empty + trip + "/M";
        }
      
    }
    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // Only objects tagged "Wall" end the run; Detonate sets dead before its first yield, so
        // later hits are ignored.
        if (hit.gameObject.tag == "Wall")
        {
            MyAnim.wrapMode = WrapMode.Once;
            MyAnim.CrossFade("injured", 0.5f);
            if (!dead)
            {

                MyAudio.PlayOneShot(PuppyDieSound);
                StartCoroutine(Detonate());
            
            }
            

        }
    }
    

    void OnTriggerEnter(Collider other)
    {

        // A coin adds CoinsValue to both the saved total Cash and this run's CashEarned, then is
        // destroyed so it counts once.
        if (other.gameObject.tag == "Coin")
        {
            MyAudio.PlayOneShot(CoinSound);
            Cash += CoinsValue;
            CashEarned += CoinsValue;
            carsleft++;
            Destroy(other.gameObject);
        }
    }
    /// <summary>
    /// Current player position for callers outside this component.
    /// </summary>
    public Vector3 Target()
    {
        return myTransform.position;
    }


   
    public void loadmenu()
    {
        // Restores normal time before loading so the next scene doesn't inherit a paused or scaled
        // clock.
        Time.timeScale = 1f;
        Application.LoadLevel("Menu");
    }

    public void loadrestart()
    {
        Time.timeScale = 1f;
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Death timeline: at 0 s the wall sound, dead flag and camera "rotate" message. At 0.5 s audio
    /// stops. At 1.5 s this component is disabled, which stops Update and FixedUpdate and freezes
    /// the clock and distance, while the coroutine continues. From 2.5 s the result labels appear
    /// every half second.
    /// </summary>
    IEnumerator Detonate()
    {
        if (!dead)
        {
            MyAudio.PlayOneShot(WallHit);

            dead = true;
            MyAnim.wrapMode = WrapMode.Once;
            MyAnim.CrossFade("injured", 0.5f);
            print("Should play the sleepingside anim " + Time.timeScale);
            camera1.gameObject.SendMessage("rotate");

            yield return new WaitForSeconds(0.5f);
            MyAudio.Stop();
            camera1.GetComponent<AudioSource>().Stop();
            yield return new WaitForSeconds(1f);
            enabled = false;
            MyAudio.loop = true;

            if (!MyAudio.isPlaying)
            {
                MyAudio.Play();
            }

            Vector3 firepos = myTransform.position;

            firepos.y += 0.847F;

            yield return new WaitForSeconds(1f);
            MyAudio.PlayOneShot(scorecount);
            NGUITools.SetActive(finishlinestats, true);
            yield return new WaitForSeconds(.5f);
            MyAudio.PlayOneShot(scorecount);
            carsdestroyed.text = string.Empty + trip;
            NGUITools.SetActive(carsdestroyed.gameObject, true);
            yield return new WaitForSeconds(.5f);
            MyAudio.PlayOneShot(scorecount);
            cashearned.text = "$" + CashEarned;
            NGUITools.SetActive(cashearned.gameObject, true);
            yield return new WaitForSeconds(.5f);
            MyAudio.PlayOneShot(scorecount);
            totaltime.text = string.Empty + minutes + ":" + secondsconverted.ToString("F1");
            NGUITools.SetActive(totaltime.gameObject, true);
            yield return new WaitForSeconds(.5f);
            

            MyAudio.PlayOneShot(scorecount);
           

            // Sends 1, 2 or 3 by run length: under one minute, under two, or longer.
            if (minutes < 1)
            {
              
                camera1.gameObject.SendMessage("TotalDamage", 1); 
            }else
                if (minutes < 2) {
                    
                    camera1.gameObject.SendMessage("TotalDamage", 2); 
                }else
                    {
                        
                        camera1.gameObject.SendMessage("TotalDamage", 3); 
                    }


            // Bonus is twice the trip, rounded: a trip of 12.3 gives $25.
            bonus.text = "$"+ Mathf.RoundToInt(2F * trip); 
            NGUITools.SetActive(bonus.gameObject, true);
            Cash +=  Mathf .RoundToInt(2F * trip);
            // Cash already holds this run's coins, so the saved value is old total plus coins plus
            // bonus.
            PlayerPrefs.SetInt("MyCoins", Cash);
        }
    }
}
