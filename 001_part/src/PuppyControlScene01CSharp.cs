/*
 * Drives the player in an endless upward run: device tilt steers sideways, jump pads bounce it up,
 * and it wraps across the screen edges. Start loads the skin index, saved coins and coin value
 * from PlayerPrefs, FixedUpdate shows the clock and trip distance, and trigger contacts collect
 * coins. Each pad hit pushes a timer two seconds ahead, and when it lapses Detonate plays out the
 * results panel and saves coins. Target hands the current position to scenery that scrolls along
 * with the player.
 */
using UnityEngine;
using System.Collections;

public class PuppyControlScene01CSharp : MonoBehaviour
{
   
    /// <summary>
    /// Multiplies the whole per-frame displacement passed to controller.Move.
    /// </summary>
    public float force = 3f;
    /// <summary>
    /// Gates the clock and trip updates in FixedUpdate.
    /// </summary>
    private bool queryUserInput = true;

    CharacterController controller;

    Vector3 movement;
    Vector3 velocity;

    private float gravity = 20;
    /// <summary>
    /// Upward speed set on each jump pad hit; Update then drains it with gravity while airborne.
    /// </summary>
    public float jumpSpeed = 8.0f;

    Transform myTransform;
    // Game related variables
    float distanceTravelled = 0;
    /// <summary>
    /// Position at the previous FixedUpdate, so each step adds only the newest segment to
    /// distanceTravelled.
    /// </summary>
    Vector3 lastPosition;
  
    /// <summary>
    /// Cash added per coin; Start replaces it with the highest-numbered CashVal key present, or 1.
    /// </summary>
    public int CoinsValue;
    // Some utilities variables
    float curposy, nextposy;
    // (1)Puppy control variables OR (2) A camera variables
    public GameObject camera1;
    bool dead = false;
    float trip = 0;
    /// <summary>
    /// Time at which the run ends unless a pad hit pushes it forward; Update compares it with
    /// Time.time.
    /// </summary>
    float timer;
    float seconds;
    float secondsconverted;
    int minutes;
    public UILabel curtime;
    /// <summary>
    /// Counts coins collected in OnTriggerEnter; Start zeroes it.
    /// </summary>
    int carsleft;
    public UILabel carsleftgui;
    // Some variables from the car & dog characteristic
   
    public AudioClip PuppyDieSound;
    /// <summary>
    /// Renderer whose main texture is swapped to the saved skin in Start.
    /// </summary>
    public Renderer carbody;
   
    /// <summary>
    /// Index into MyMaterial read from the MyDog key, so it must stay within that array.
    /// </summary>
    int mycars;

    // Game currency
    private static int Cash;
    public UILabel CashGUI;
    
    
    // Visual effects
    public Texture[] MyMaterial;
    
    // (1)Win UI OR (2) GUI UI OR (3) Pause UI
    public GameObject menu;
 
    public AudioClip click;

 
    public GameObject restart;
    
    public GameObject finishlinestats;
    public UILabel carsdestroyed;
    public UILabel cashearned;
    public UILabel totaltime;
    public UILabel bonus;
    
    /// <summary>
    /// Coins gained in this run only, shown on the results panel, whereas Cash also holds saved
    /// coins.
    /// </summary>
    int CashEarned;
    public AudioClip scorecount;
    
    /// <summary>
    /// Time.time at Awake; the on-screen clock counts from this moment.
    /// </summary>
    private float curseconds;
    
    int cars;
    AudioSource MyAudio;
    Animation MyAnim;
    
    public AudioClip CoinSound;
    
	// Obstacle
	
	float myvalue;
	int myvalueconverted;
    
    public AudioClip airbornsound;
    
    void Awake()
    {
        seconds = 0;
        secondsconverted = 0;
        minutes = 0;
        curseconds = Time.time;
        
        myTransform=transform;
        lastPosition = myTransform.position;
        // Fetched in Awake so Start and every later callback can use them.
        MyAudio = GetComponent<AudioSource>();
		MyAnim = GetComponent<Animation>();
    }
    
    
    
    void  Start (){
   
        controller = GetComponent<CharacterController>();
		
        // A missing key means the first skin, index 0.
        if (PlayerPrefs.HasKey("MyDog")){
            mycars = PlayerPrefs.GetInt("MyDog");
        }else{
            mycars = 0; // you start with the 1st car
        }
        carbody.material.mainTexture = MyMaterial[mycars];
        
        if (PlayerPrefs.HasKey("MyCoins")){
            Cash = PlayerPrefs.GetInt("MyCoins");
        }else{
            Cash = 0;
        }
        carsleft = 0;
        
        // Keys are tried from 05 down to 01, so the highest one saved wins; with CashVal02 and
        // CashVal03 both set, CashVal03 is used.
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
            CoinsValue = 1;
        }
        
        // The first pad must be reached within two seconds of Start, or the run ends.
        timer = Time.time + 2;
    }
    
    void  Update()
    {
        
        // Show the collected coin value
        CashGUI.text = "$" + Cash;
        

         // Sideways speed comes straight from the device tilt each frame, and z is zeroed to keep
         // motion in the plane.
         movement.x = Input.acceleration.x * 10f;
         movement.z = 0;
         // Only airborne frames lose vertical speed, so a grounded puppy keeps its last
         // velocity.y.
         if (!controller.isGrounded)
         {
             velocity.y += Physics.gravity.y * Time.deltaTime;
         }
        
         // Velocity and a constant Physics.gravity pull are added, then the sum is scaled to this
         // frame's time before force is applied.
         movement += velocity;
         movement += Physics.gravity;
         movement *= Time.deltaTime;
        controller.Move(movement * force);
  
        // Screen wrap: passing x 4.8 puts the puppy at -4.8 and the reverse, so x 4.9 becomes
        // -4.8; z is also set to 3.
        if ( transform.position.x > 4.8f ){
            transform.position = new Vector3( -4.8f , myTransform.position.y , 3 );
        ;
        }
        if ( transform.position.x < -4.8f ){
           transform.position = new Vector3( 4.8f , myTransform.position.y , 3 );
        }
        
        // Once the timer lapses this starts Detonate every frame until it disables the script; the
        // dead flag makes the extra starts return at once.
        if ( timer < Time.time )
        {
            StartCoroutine(Detonate());
        }
        
        
    }

    void  FixedUpdate (){
        
        if( queryUserInput )
        {
            
            // Show the character's status
            seconds = Time.time - curseconds;
            // For 125.3 seconds, minutes is 2 and secondsconverted is 5.3, shown as 2:5.3.
            secondsconverted = seconds % 60;
            minutes = (int)(seconds/60);
            curtime.text = string.Empty + minutes + ":" + secondsconverted.ToString("F1");
            // Calculate the trip
            distanceTravelled += ( myTransform.position - lastPosition ).magnitude;
            lastPosition = myTransform.position;
            // Distance divided by 100 and rounded to one decimal: 1234 units gives 123.4, rounded
            // to 123, then 12.3.
            trip= Mathf.Round (distanceTravelled/100*10)/10;
            // Show the cars left GUI
            carsleftgui.text = string.Empty + trip + "/M";
        }
        // Pins z to 3 on every physics step so the character stays in the play plane.
        transform.position = new Vector3( myTransform.position.x, myTransform.position.y , 3 );
    }
    
    void OnControllerColliderHit ( ControllerColliderHit hit  ){
        // Jump on trampolines
        if (hit.gameObject.tag == "JumpPad")
        {
            // Each pad hit grants another two seconds before Detonate fires.
            timer = Time.time + 2;
            // The pad pushes straight up; sideways speed comes from the tilt each frame, so it does
            // not build up from bounce to bounce.
            velocity = Vector3.zero;
            velocity.y = jumpSpeed;
            
            MyAudio.PlayOneShot(airbornsound);

			// The jump clip is rewound and faded in once, so each bounce replays it from the
			// start.
			MyAnim.Stop();
			MyAnim.wrapMode = WrapMode.Once;
			MyAnim.Rewind("jump");
			MyAnim.CrossFade("jump",0.5f);
            
        }
    }
    
    /// <summary>
    /// Waits for the length of the jump clip, then fades to midair, which ClampForever holds on its
    /// last frame.
    /// </summary>
    IEnumerator PerfomLandJump()
    {
        
        yield return new WaitForSeconds(MyAnim["jump"].length);

        MyAnim.wrapMode = WrapMode.ClampForever;
        MyAnim.CrossFade("midair", 0.5f);
        
    }
    void OnTriggerEnter (Collider other){
        // Collect coins
        if (other.gameObject.tag == "Coin"){
            MyAudio.PlayOneShot(CoinSound);
            Cash += CoinsValue;
            CashEarned += CoinsValue;
            carsleft++;
            // Destroying the coin keeps it from triggering a second time.
            Destroy(other.gameObject);
        }
      
    }
    /// <summary>
    /// Time.timeScale is global and survives a level load, so it is reset to 1 before leaving.
    /// </summary>
    public void loadmenu () {
        Time.timeScale = 1;
        Application.LoadLevel("Menu");
    }
    public void loadrestart () {
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }
    
    // The floor will need this function
    public Vector3 Target(){
        // Set the target pos
        return myTransform.position;
    }
    
    /// <summary>
    /// The dead flag lets the body run once: it stops sounds, plays the death sound and turns the
    /// camera, then after a second disables this script and reveals the result lines half a second
    /// apart before paying the trip bonus and saving Cash.
    /// </summary>
    IEnumerator Detonate()
    {
        if ( !dead )
        {
            
            dead = true;
            

			MyAnim.wrapMode = WrapMode.Once;
			MyAnim.CrossFade("midair", 0.5f);
            // SendMessage calls any method named rotate on the camera object's scripts.
            camera1.gameObject.SendMessage("rotate");
            
            MyAudio.Stop();
            MyAudio.PlayOneShot(PuppyDieSound);
            camera1.GetComponent<AudioSource>().Stop();
            
            yield return new WaitForSeconds(1);
            // Stops Update and FixedUpdate, so movement, wrapping and the clock freeze, while this
            // coroutine keeps running.
            enabled = false;
            MyAudio.loop = true;
            if (!MyAudio.isPlaying){
                MyAudio.Play();
            }
            

            Vector3 firepos = myTransform.position;
            

            firepos.y += 0.847f;
            yield return new WaitForSeconds(1);
            MyAudio.PlayOneShot(scorecount);
            NGUITools.SetActive(finishlinestats,true);

            yield return new WaitForSeconds(0.5f);
            MyAudio.PlayOneShot(scorecount);
            carsdestroyed.text = string.Empty + trip;
            NGUITools.SetActive(carsdestroyed.gameObject,true);
            
            yield return new WaitForSeconds(0.5f);
            MyAudio.PlayOneShot(scorecount);
            cashearned.text = "$" + CashEarned;
            NGUITools.SetActive(cashearned.gameObject,true);
            
            yield return new WaitForSeconds(0.5f);
            MyAudio.PlayOneShot(scorecount);
            // Uses the minutes and secondsconverted values that FixedUpdate last set before the
            // script was disabled.
            totaltime.text = string.Empty + minutes + ":" + secondsconverted.ToString("F1");
            NGUITools.SetActive(totaltime.gameObject,true);
            
            yield return new WaitForSeconds(0.5f);
            MyAudio.PlayOneShot(scorecount);
            
						// Under one minute sends 1, under two minutes sends 2, and anything longer
						// sends 3.
						if(minutes<1){
							camera1.gameObject.SendMessage("TotalDamage",1);
						}else if(minutes<2){
							camera1.gameObject.SendMessage("TotalDamage",2);
						}else{
							camera1.gameObject.SendMessage("TotalDamage",3);
						}
            
            // The bonus is twice the trip, rounded: trip 12.3 gives 24.6, paid as 25.
            bonus.text = "$" + Mathf.RoundToInt(2*trip);
            NGUITools.SetActive(bonus.gameObject,true);
            Cash += Mathf.RoundToInt(2*trip);
            // Cash is saved only here, so coins picked up reach PlayerPrefs only when the run ends
            // this way.
            PlayerPrefs.SetInt("MyCoins",Cash);
        }
        
    }
    
    

}
