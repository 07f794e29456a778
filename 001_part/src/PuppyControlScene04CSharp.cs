/*
 * Drives an endless-runner player with a CharacterController. Update moves it forward each frame,
 * swipes trigger Jump or the Dock coroutine, and FixedUpdate tracks elapsed time and distance for
 * the HUD labels. MakeCoins re-schedules itself with Invoke to spawn obstacle prefabs ahead of the
 * player, and they come denser as its counter howhard grows. A Wall hit starts Detonate once; it
 * sets the shared dead flag, which halts movement and spawning, then reveals the result labels in
 * timed steps and saves the coin total to PlayerPrefs.
 */
using UnityEngine;
using Vectrosity;
using System.Collections;

public class PuppyControlScene04CSharp : MonoBehaviour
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
    /// Static, so every instance shares it; Start reloads it from the "MyCoins" preference and
    /// Detonate writes it back.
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
    /// <summary>
    /// Distance in display units, rounded to one decimal in FixedUpdate; Detonate shows it and
    /// derives the bonus from it.
    /// </summary>
    private float trip;

    void OnEnable()
    {
        Debug.Log("Registering finger gesture events from C# script");
        FingerGestures.OnFingerUp += new FingerGestures.FingerUpEventHandler(FingerGestures_OnFingerUp);
        FingerGestures.OnFingerSwipe += FingerGestures_OnFingerSwipe;
    }

    void OnDisable()
    {
        FingerGestures.OnFingerUp -= new FingerGestures.FingerUpEventHandler(FingerGestures_OnFingerUp);
        FingerGestures.OnFingerSwipe -= FingerGestures_OnFingerSwipe;
    }
    float gravity = 20;
    private bool docking;
    private Vector3 ObteclePos;
    public float jumpSpeed = 8;
    public GameObject[] Obstecles;
    private int whichObstecle;
    /// <summary>
    /// An int, so every delay handed to Invoke is a whole number of seconds.
    /// </summary>
    private int ObsteclesHowOften ;
    private int howhard;
    private int mycars;
    public AudioClip WallHit;

    void FingerGestures_OnFingerUp(int fingerIndex, Vector2 fingerPos, float timeHeldDown)
    {
        
        // Lifting any finger ends docking movement early, but the controller keeps its reduced
        // size until Dock's one-second wait ends.
        docking = false;

        FingerGestures.Finger f = FingerGestures.GetFinger(fingerIndex);
        
        Debug.Log("Finger was lifted up at " + f.Position + " and moved " + f.DistanceFromStart.ToString("N0") + " pixels from its initial position at " + f.StartPosition);
    }

    void FingerGestures_OnFingerSwipe(int fingerIndex, Vector2 startPos, FingerGestures.SwipeDirection direction, float velocity)
    {
        // None and Down swipes do nothing; only Up (dock) and Right (jump) act.
        if (direction == FingerGestures.SwipeDirection.None)
        {
           
        }
        else if (direction == FingerGestures.SwipeDirection.Down)
        {
           

        }
        else if (direction == FingerGestures.SwipeDirection.Up)
        {
            StartCoroutine(Dock());
        }
        else if (direction == FingerGestures.SwipeDirection.Right)
        {
            Jump();
        }
    }
    /// <summary>
    /// Spawns one obstacle prefab per call and schedules its own next call, so the chain runs until
    /// dead is set.
    /// </summary>
    void MakeCoins()
    {
        if (!dead)
        {
            // Counts spawns and serves as the difficulty level, checked against 60, 40, 30 and 15
            // below.
            howhard++;
            print("howhard = " + howhard);

             // Integer Random.Range excludes its max, so this yields 3 or 4 seconds.
             ObsteclesHowOften = Random.Range(3, 5);
             ObteclePos.x = myTransform.position.x;
             ObteclePos.x += Random.Range(10F, 20F);
             ObteclePos.z = .2f;
             ObteclePos.y = -4.5f;

             // Yields 0 to 9; clamping 7–9 to 6 makes prefab 6 come up 4 times in 10, and
             // Obstecles needs at least 7 entries.
             whichObstecle = Random.Range(0, 10);

                 if (whichObstecle > 6)
                 {
                     whichObstecle = 6;
                 }

                 // Only prefabs 0–3 get harder: they are placed closer and the next spawn comes
                 // sooner. Example: howhard 45 and index 2 places it 10–20 ahead minus 3–6, and
                 // the next delay is 2 or 3 seconds.
                 if (whichObstecle < 4 && howhard > 60)
                 {
                     ObteclePos.x -= Random.Range(5F, 7F);
                     ObsteclesHowOften =  Random.Range(1, 3);

                 }else
                     if (whichObstecle < 4 && howhard > 40)
                     {
                         ObteclePos.x -=  Random.Range(3F, 6F);
                         ObsteclesHowOften = Random.Range(2, 4);

                     }else
                     if (whichObstecle < 4 && howhard > 30)
                     {
                         ObteclePos.x -=  Random.Range(2F, 5F);
                         ObsteclesHowOften = Random.Range(3, 5);

                     }else
                         if (whichObstecle < 4 && howhard > 15)
                         {
                             ObteclePos.x -=  Random.Range(1F, 4F);
                             // Random.Range(4, 5) on ints always returns 4.
                             ObsteclesHowOften = Random.Range(4, 5);

                         }

                 Instantiate(Obstecles[whichObstecle], ObteclePos, Obstecles[whichObstecle].transform.rotation);
                 // Re-arms the chain with this call's interval.
                 Invoke("MakeCoins", ObsteclesHowOften);

        }
        else
        {
          // Once dead, stop the spawns.
          CancelInvoke();
        }
    }
   

    void Awake()
    {
        seconds = 0.0f;
        secondsconverted = 0.0f;
        minutes = 0;
        // Baseline for the run clock; FixedUpdate subtracts it from Time.time.
        curseconds = Time.time;
        myTransform = transform;
        // Seeds the distance tracker so the first FixedUpdate adds only real movement.
        lastPosition = myTransform.position;
        ObsteclesHowOften = Random.Range(3, 5);
    }
    public AudioClip PuppyDieSound;
    
    AudioSource MyAudio;

    Animation MyAnim;
    private int JumpCount=0;
    void Start()
    {
        MyAudio = GetComponent<AudioSource>();
        MyAnim = GetComponent<Animation>();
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

        MyAnim.CrossFade("run", 0.5f);

        // The first spawn comes after 5 seconds; each spawn schedules the next at its band's interval.
        Invoke("MakeCoins", 5F);
        

    }
    void Update()
    {
        CashGUI.text = "$" + Cash;
        if (controller.isGrounded)
        {
            // Resetting on ground contact is what lets Jump allow two jumps per airborne stretch.
            JumpCount = 0;
        }
        if (controller.isGrounded && !dead && !docking)
        {
            // Grounded, the player runs at 6 units per second along x; y starts at 1 and gravity
            // only acts once the controller leaves the ground.
            movement = new Vector3(1, 1, 0);
            movement.x *= 6;
            MyAnim.wrapMode = WrapMode.Loop;
            MyAnim.CrossFade("run", 0.5f);
        }
        else if (docking)
        {
            // y is reset to 0 every frame while docking, so fall speed can't build up and the
            // player moves at 5 along x.
            movement = new Vector3(1, 0, 0);
            movement.x *= 5;
        }

		// Apply gravity		
		movement.z = 0f;

        // Airborne, y loses 20 per second; a jump's 8 upward reaches 0 after 0.4 s and then turns
        // into a fall.
        if (!controller.isGrounded)
        {

             movement.y -= gravity * Time.deltaTime;  
        }


        // Once dead the player stays where it stopped.
        if (!dead)
        {
            // Move the controller

            controller.Move(movement * Time.deltaTime);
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
            // Rounds distance/100 to one decimal: 1234 units gives 12.34, then 123.4 rounds to
            // 123, so trip is 12.3 and shows "12.3/M".
            trip = Mathf.Round(distanceTravelled  / 100f * 10f) / 10f;
            carsleftgui.text = string.Empty + trip + "/M";
        }
        // Runs whether or not the HUD updates, pinning the player to z = 0 every physics step.
        myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y, 0);
    }
    void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // Only objects tagged "Wall" end the run; the dead check keeps repeated hits from
        // replaying the sound and restarting Detonate.
        if (hit.gameObject.tag == "Wall")
        {
            MyAnim.wrapMode = WrapMode.Once;
            MyAnim.CrossFade("land", 0.5f);
            if (!dead)
            {

                MyAudio.PlayOneShot(PuppyDieSound);
                // Detonate sets dead before its first yield, so any later hit already sees dead
                // and is ignored.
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

    /// <summary>
    /// Sets docking, which switches Update to low forward movement, and lowers and shrinks the
    /// controller for one second before restoring center 0.83 and height 1.2.
    /// </summary>
    IEnumerator Dock()
    {
        
        docking = true;
        controller.height = 0;
        controller.center = new Vector3(0, .63f, 0);
        MyAnim.wrapMode = WrapMode.Once;
        MyAnim.Play("dock");
        
        yield return new WaitForSeconds(1f);
        docking = false;
        
        controller.center = new Vector3(0, .83f, 0);
         controller.height = 1.2F;

    }
    public void Jump()
    {
        // At most two jumps before JumpCount resets on touching ground.
        if (JumpCount < 2)
        {
            JumpCount++; 
            MyAnim.wrapMode = WrapMode.Once;


        // Skips the crossfade when the jump clip is already playing, so a second jump doesn't
        // restart it.
        if (!MyAnim.IsPlaying("jump"))
        {
            MyAnim.CrossFade("jump", 0.5f);
        }

        movement.y = jumpSpeed;

        }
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
    /// the clock and distance, while this coroutine keeps running. From 2.5 s the result panel and
    /// its labels appear every half second, each with a count sound.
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


            // Bonus is twice the trip, rounded: a trip of 12.3 gives 24.6, shown as $25.
            bonus.text = "$"+ Mathf.RoundToInt(2F * trip); 
            NGUITools.SetActive(bonus.gameObject, true);
            Cash +=  Mathf .RoundToInt(2F * trip);
            // Cash already holds this run's coins, so the saved value is old total plus coins plus
            // bonus; it is the only write of "MyCoins" in this class.
            PlayerPrefs.SetInt("MyCoins", Cash);
        }
    }


}
