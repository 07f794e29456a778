/*
 * Runs the dog's home menu scene: it shows the chosen dog, plays idle behaviours, and carries out
 * five care activities (eating, toilet, fetch, tricks and walking) whose progress bars feed a dog
 * level saved in PlayerPrefs. Update acts as a per-frame state machine driven by many boolean
 * flags. Button handlers, touch events and coroutines set those flags; Update steers the
 * NavMeshAgent, watches arrival distances and then clears them. Activity progress decays with
 * wall-clock time, checked against a saved timestamp at start and on resume. Coins and diamonds
 * live in PlayerPrefs and pay for food, level skips and houses; diamonds can also be bought
 * through Google Play billing callbacks or earned from ads, and closing an ad gives coins.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RootMotion.FinalIK;
using GoogleMobileAds.Api;

/// <summary>
/// The NavMeshAgent and AudioSource it uses are fetched from this same GameObject in Start, so both
/// components must sit beside this script.
/// </summary>
public class DogMenuControlCSharp : MonoBehaviour {
	
	public float speed = 10.0f;
	
	#region - Ads And Iap Stuff -
	
	/// <summary>
	/// Created in Awake and replaced in ShowAd when no ad is ready; OnDestroy unhooks and destroys
	/// whichever instance is current at that moment.
	/// </summary>
	private InterstitialAd interstitial;
	/// <summary>
	/// Holds RewardBasedVideoAd.Instance, the plugin's single shared rewarded-video object, so its
	/// handlers are removed in OnDestroy rather than the object being destroyed.
	/// </summary>
	private RewardBasedVideoAd rewardBasedVideo;
	
	#endregion
	
	/// <summary>
	/// Indexed by CurDog in Start. The saved "MyDog" value has to be a valid index here, or Start
	/// throws before anything else is set up.
	/// </summary>
	public Texture[] MyMaterial;
	public int CurDog = 0;
	public Renderer DogBody;
	
	//Animation Stuff for Dogs
	public Animation MyAnim; //Animation Component for Each Dog
	/// <summary>
	/// Every movement (fetch, eating, toilet, walk and the return home) is done by setting this
	/// agent's destination and speed: 10 when running and 3 when walking.
	/// </summary>
	private UnityEngine.AI.NavMeshAgent MyNavMesh;
	
	//bool
	private bool GetBall = false;
	
	//References
	public Transform Ball; //Any Dog can get their ball
	/// <summary>
	/// Point near the mouth that is compared with the ball. Closer than 0.5 starts the grab; up to
	/// 1.0 plays the pickup clip and halts the agent.
	/// </summary>
	public Transform BallGrabPos;
	
	//References
	private Transform MyTrans;
	
	//bool
	private bool HasBall = false;
	
	//References
	public GameObject BallInMouth; //Each dog has a ball which will show up in their mouth once they get back to the house
	/// <summary>
	/// Home spot. Its position is where every activity ends, with arrival counted within 1.0. Its
	/// rotation is the facing the idle dog turns back toward.
	/// </summary>
	public Transform StartPos; //This is where each dog will start off from
	/// <summary>
	/// Rotated toward the last walk trail point after a walk. Its distance to that point decides
	/// when the walk is over.
	/// </summary>
	public Transform CameraTrans;
	
	//bool
	private bool WaitToGiveBall = false;
	
	//References
	public UIDragObjectMine MyDraggedBall;
	
	//Vector Stuff
	Vector3 BallVel;
	
	//References
	public GameObject BallToThrow;
	/// <summary>
	/// After each fetch round its localPosition is put back at (-448, -80, 0), the same spot
	/// PutBallBack uses.
	/// </summary>
	public GameObject UIBall; //UIBall for throwing
	
	//Some adjustments for the balls start positions
	public float ZAdjustPos = 5.0f;
	public float YAdjustPos = 1.5f;
	public float XAdjustPos = 0.2f;
	
	//bool
	private bool LookAtUIBall = false;
	
	//References
	public AimIK aim; //Head IK
	/// <summary>
	/// While GrabbingBall or LookAtUIBall is set, Update points both solvers at the target and
	/// updates them by hand each frame; they are disabled when the dog picks up the ball or gives
	/// up.
	/// </summary>
	public LookAtIK lookAt; //Body IK
	
	//bool
	private bool GrabbingBall = false;
	/// <summary>
	/// The three grab flags are set by FingerGestures_OnFingerDown when the touch ray hits a tagged
	/// part of the dog, and all are cleared together on finger up. While one is set, Update replays
	/// its reaction each time BiteTimer passes.
	/// </summary>
	private bool HeadGrab = false;
	private bool RightHandGrab = false;
	private bool LeftHandGrab = false;
	
	//Vector
	private Vector3 CurGrabPos;
	
	//Animation Blending
	public float crossFade = 0.5f;
	
	//References
	private Transform CurGrabObj;
	
	//Touch Position
	private Vector3 CurTouchPos;
	
	//Touch Position Adjuster for the UI Ball
	public float CurTouchPosAdjuster = 4.0f;
	
	//Mouse Look
	public PanWithMouse LookAround;
	
	//Touch plane stuff
	private Plane mPlane;
	
	//Audio Stuff
	private AudioSource MyAudio;
	public AudioClip BarkingSound;
	
	//References
	public GameObject[] ActivityButtons; //For All Dogs
	/// <summary>
	/// Hidden while the dog is committed to a move (after a food purchase, a throw, or the end of a
	/// walk) and shown again when leaving is allowed.
	/// </summary>
	public GameObject BackMainButton; //For All Dogs
	
	//bool
	private bool Eating = false;
	/// <summary>
	/// The eating and toilet flows each pass through three flags in order: walking to the spot
	/// (Eating / UsingToilet), the animation coroutine running (StartEatingNow /
	/// StartUsingToiletNow), then walking home (DoneEating / DoneUsingToilet).
	/// </summary>
	private bool StartEatingNow = false;
	private bool DoneEating = false;
	private bool UsingToilet = false;
	private bool StartUsingToiletNow = false;
	private bool DoneUsingToilet = false;
	
	//Variables
	private float EatProgressAmount = 0.0f;
	
	//Animation Progress
	private float EatingProgress = 0.0f;
	/// <summary>
	/// Each activity's progress runs from 0 to 1. It is mirrored into its progress bar and a
	/// PlayerPrefs key, and the activity buttons refuse to start once the bar's value reaches 1.0.
	/// </summary>
	private float ToiletProgress = 0.0f;
	private float TricksProgress = 0.0f;
	private float FitchProgress = 0.0f;
	private float WalkProgress = 0.0f;
	
	//Animation Progress Bars
	public UIProgressBar EatingProgressBar;
	public UIProgressBar ToiletProgressBar;
	public UIProgressBar TricksProgressBar;
	public UIProgressBar FitchProgressBar;
	public UIProgressBar WalkProgressBar;
	
	//References for each activity positions
	public Transform EatingPos;
	/// <summary>
	/// GoToToilet picks one entry at random, so the array must not be empty.
	/// </summary>
	public Transform[] ToiletPos;
	/// <summary>
	/// Remembers the random toilet spot so Update can test arrival against the same point the agent
	/// was sent to.
	/// </summary>
	private Transform PickedToiletPos;
	
	//Layer for hit detection for the dog head
	public LayerMask MyLayerMask;
	
	//Dog Level Progress
	public UISprite DogLevelProgress;
	/// <summary>
	/// Fraction toward the next dog level. Each completed activity adds 0.1; on reaching 1.0 it is
	/// replaced by 1.0 minus itself, so a value of exactly 1.0 starts the bar again at 0.
	/// </summary>
	private float DogLevelFloat = 0.0f;
	/// <summary>
	/// Starts at 1 and is saved under "DogLevelInt" only on a level-up. House unlocking compares it
	/// with multiples of ten.
	/// </summary>
	private int DogLevelInt = 1;
	public UILabel DogLevelUI;
	
	//Audio Stuff
	public AudioClip ProgressIncreaseSound;
	public AudioClip LevelFloatIncreaseSound;
	public AudioClip LevelIntIncreaseSound;
	
	//bool
	private bool PlayingLevelIncrease = false;
	
	/// <summary>
	/// A legacy ParticleEmitter. Emit() is called once each time an activity's progress reaches
	/// full.
	/// </summary>
	public ParticleEmitter LevelIncreaseParticles;
	
	//DateTime Stuff
	private int TodayMinute;
	private int TodayHour;
	private int TodayDay;
	private int TodayYear;
	private int TodayMonth;
	/// <summary>
	/// The LastToday* fields hold the saved timestamp and the Today* fields above hold the current
	/// clock parts. DoProgressThing compares them field by field to decide how much progress
	/// decays.
	/// </summary>
	private int LastTodayMinute;
	private int LastTodayHour;
	private int LastTodayDay;
	private int LastTodayMonth;
	private int LastTodayYear;
	
	//References
	public GameObject FoodPanel;
	
	//Coins Stuff
	private int MyCoins;
	/// <summary>
	/// Shown only on the first launch, when no "MyCoins" key exists yet, together with the 200-coin
	/// starting gift.
	/// </summary>
	public GameObject FreeCoinsPanel;
	public AudioClip FreeCoinsSound;
	public UILabel CoinsLabel;
	public UILabel PurchaseCoinsLabel;
	public GameObject NotEnoughCoinsPanel;
	public AudioClip PurchaseFoodDoneSound;
	public AudioClip WrongActionSound;
	
	//Tricks Stuff
	public GameObject GamesPanel;
	public GameObject TricksPanel;
	public Animator MyTricksAnim;
	public UILabel MyTricksLabel;
	public Transform MyTricksArrow;
	/// <summary>
	/// Deadline for the current swipe, set 1.5 s after an arrow appears. Update fails the round
	/// once it passes while CanSwipe is still open.
	/// </summary>
	private float TricksTimer;
	private bool StartedTricks = false;
	public UISprite TricksIndicator;
	/// <summary>
	/// Swipe codes shared with CurSwipeDir: 1 right, 2 left, 3 down, 4 up. A swipe counts only when
	/// the two codes match.
	/// </summary>
	private int ActualSwipeDir;
	private int CurSwipeDir;
	/// <summary>
	/// Opened when an arrow is shown and closed by the first recognised swipe, so exactly one
	/// gesture is judged per arrow.
	/// </summary>
	private bool CanSwipe = false;
	/// <summary>
	/// Counts correct swipes in the current round; six in a row win the round.
	/// </summary>
	private int SwipesCounter = 0;
	public GameObject TricksStartButton;
	public AudioClip TricksCorrectSwipeSound;
	public AudioClip TricksArrowPopSound;
	public Animator TricksArrowAnim;
	public GameObject TrickCloseButton;
	
	//Glue - Closer To Hands
	public Transform RightHandPos;
	public Transform LeftHandPos;
	
	//Audio
	public AudioClip PuppyEatSound;
	public AudioClip PuppyBiteSound;
	public AudioClip PuppyPantingSound;
	
	/// <summary>
	/// Earliest time a touch reaction may restart, set to the current time plus the length of the
	/// clip just started.
	/// </summary>
	private float BiteTimer;
	
	//Audio
	public AudioClip TicksStartingPopSound;
	
	//Bool
	private float FitchTimer;
	/// <summary>
	/// Set when FitchTimer runs out before the ball is reached. Update then walks the dog home and
	/// offers the ball again without adding fetch progress.
	/// </summary>
	private bool CantGetBall = false;
	
	//Vector for grab UIBall to throw
	Vector3 ThrowBallStart;
	/// <summary>
	/// World points on the z = 0 plane, taken from the finger position during a UI-ball drag.
	/// </summary>
	Vector3 ThrowBallEnd;
	
	//Bool
	private bool TouchedUIBall = false;
	
	//Vector
	Vector3 BallMoveDelta;
	
	//Walk The Dog Stuff
	private bool WalkingTheDog = false;
	
	//References
	public Transform[] WalkTheDogTrail01; //Edit the points you walk here if you have new scene!
	/// <summary>
	/// Enabled when a walk starts. During the walk it follows the dog at speed 2; at the end it
	/// heads to the last trail point and is disabled on arrival.
	/// </summary>
	public UnityEngine.AI.NavMeshAgent CameraNavMesh; //For the camera to move with the dog as the dog go through the points in the scene, change mousePan to look back at the dog if you get a new scene!
	
	/// <summary>
	/// Index of the trail point the dog is walking to. It goes back to 0 when a walk ends normally.
	/// </summary>
	private int CurWalkTheDogPosNumber;
	private Vector3 CurWalkTheDogPos;
	
	//bool
	private bool EndWalkingTheDog = false;
	
	//bool
	private bool WalkingTheDogComplete = false;
	/// <summary>
	/// While true, Update turns the camera toward the last trail point's rotation;
	/// TurnCameraAroundNow clears it after 3 s.
	/// </summary>
	private bool TurnCameraAround = false;
	
	//Diamonds
	public GameObject PurchaseDiamondPanel;
	public UILabel PurchaseDiamondsLabel;
	public UILabel HeaderDiamondsLabel;
	private int MyDiamonds;
	
	//My House Stuff
	public GameObject MyHousePanel;
	/// <summary>
	/// Highest house number bought, starting at 1. House N's lock, upgrade button and label sit at
	/// index N-2 of the house arrays, so house 2 uses index 0.
	/// </summary>
	private int CurOwnedHouse;
	/// <summary>
	/// Saved just before the DogHouse scene is loaded.
	/// </summary>
	private int CurChoosenHouse;
	public UILabel[] HouseUnlockLabels;
	public GameObject[] HouseUpgradeButtons;
	public GameObject[] HouseLocks;
	public GameObject UnlockHouseUpgradepanel;
	private int CurHouse;
	
	//Unlock Next House by purchasing panel
	public UILabel PurchaseHouseAmountLabel;
	/// <summary>
	/// Diamond price of house N, computed as (N*2)*100 + 100*N = 300*N; house 3 costs 900.
	/// </summary>
	private int PurchaseHouseAmount;
	
	//lets user skip dog level by purchasing
	private int SkipDogLevel;
	public GameObject SkipDogLevelPanel;
	public UILabel SkipDogLevelAmountLabel;
	/// <summary>
	/// Diamond price of skipping to house N's level requirement, set to 100*N in LoadCurHouse;
	/// house 3 costs 300.
	/// </summary>
	private int SkipDogLevelAmount;
	
	//More Diamonds
	public GameObject NotEnoughDiamondsPanel;
	public AudioClip PurchaseCompleteSound;
	
	public UILabel NotEnoughCoinsLabel;
	/// <summary>
	/// Diamond price of a meal when coins run short: the food price divided by 10 using integer
	/// division, so 70 coins become 7 diamonds and 110 become 11.
	/// </summary>
	private int CurNotEnoughCoinsAmount;
	
	//Purchase Stuff
	private bool CanPurchase = false;
	
	//Purchase Stuff
	private bool canMakePayments = false;
	public UILabel messagelabel;
	/// <summary>
	/// Time after which Update hides the message popup, usually set 5 s ahead whenever a message is
	/// shown.
	/// </summary>
	private float timer;
	/// <summary>
	/// True from Buy until a purchase callback arrives or the 30-second timeout passes.
	/// purchaseSucceededEvent credits diamonds only while this is true.
	/// </summary>
	private bool processing;
	private float timeout;
	public GameObject internetmessage;
	/// <summary>
	/// The product ID last sent for purchase. It is consumed after a successful purchase so the
	/// same pack can be bought again.
	/// </summary>
	private string productIdentifier1;
	/// <summary>
	/// Diamonds to credit when a purchase succeeds. It also forms the product ID as "mypup" plus
	/// this number.
	/// </summary>
	private int BuyingDiamondAmount;
	public GameObject ActivitiesPanel;
	public GameObject AddDiamondsPlusSign;
	
	//Header
	public GameObject HeaderGO;
	
	//Tutorial
	public GameObject TutorialHandActivities;
	public GameObject TutorialHandGames;
	public GameObject TutorialHandMyHouse;
	public GameObject TutorialHandDogs;
	
	//PHoto
	public CaptureAndSave CaptureScreenGO;
	public AudioClip CameraSnapSound;
	
	//Particles
	public ParticleSystem CoinsParticles;
	public ParticleSystem DiamondsParticles;
	
	//Get Free Gifts Sound
	public AudioClip FreeGiftSound;
	
	//Loading Stuff
	public GameObject LoadingGO;
	public UILabel LoadingLabel;
	
	/// <summary>
	/// Hooks the gesture and billing handlers to the plugins' static events. OnDisable removes the
	/// same set, so both lists must change together whenever a handler is added.
	/// </summary>
	private void OnEnable()
	{
		
		Debug.Log ("Registering finger gesture events from C# script");
		
		// Register to some events
		FingerGestures.OnFingerDown += FingerGestures_OnFingerDown;
		FingerGestures.OnFingerUp += FingerGestures_OnFingerUp;
		FingerGestures.OnFingerSwipe += FingerGestures_OnFingerSwipe;
		
		//Drag
		FingerGestures.OnFingerDragBegin += FingerGestures_OnFingerDragBegin;
		FingerGestures.OnFingerDragMove += FingerGestures_OnFingerDragMove;
		FingerGestures.OnFingerDragEnd += FingerGestures_OnFingerDragEnd;
		
		//Google IAP
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent +=consumePurchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

	}
	
	/// <summary>
	/// Mirrors OnEnable, so a disabled or destroyed menu object no longer receives static gesture
	/// or billing events.
	/// </summary>
	private void OnDisable()
	{
		// Unregister FingerGestures events
		FingerGestures.OnFingerDown -= FingerGestures_OnFingerDown;
		FingerGestures.OnFingerUp -= FingerGestures_OnFingerUp;
		FingerGestures.OnFingerSwipe -= FingerGestures_OnFingerSwipe;
		
		//Drag
		FingerGestures.OnFingerDragBegin -= FingerGestures_OnFingerDragBegin;
		FingerGestures.OnFingerDragMove -= FingerGestures_OnFingerDragMove;
		FingerGestures.OnFingerDragEnd -= FingerGestures_OnFingerDragEnd;
		
		//Google IAP
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -=consumePurchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;

	}
	
	void OnDestroy () {
		//Release the interstitial and take the handlers off the shared video ad
		interstitial.OnAdClosed -= HandleOnAdClosed;
		// The handler is removed before Destroy so the released ad object keeps no reference back
		// into this component.
		interstitial.Destroy();
		rewardBasedVideo.OnAdRewarded -= AdRewarded;
		rewardBasedVideo.OnAdClosed -= HandleOnAdClosed;
	}
	
	/// <summary>
	/// Billing is started here, before Start. Start queries prices only if billingSupportedEvent
	/// has already set canMakePayments by then.
	/// </summary>
	void Awake () {
		#region - Ads -

		// Initialize Google billing.
		string base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";	
		// The billing plugin reports whether billing is available through billingSupportedEvent,
		// which sets canMakePayments.
		GoogleIAB.init (base64EncodedPublicKey);

		string InterstitialID = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd (InterstitialID);
		
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder ().Build ();
		
		// Load the interstitial with the request.
		interstitial.LoadAd (request);
		
		// Reward based video ad unit.
		string RewardBased = "YOUR_REWARDED_AD_UNIT_ID";
		
		//Create Reward Based Ad
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		
		AdRequest request2 = new AdRequest.Builder().Build();
		// The rewarded ad loads into the shared instance. ShowAd shows it only once IsLoaded
		// reports true.
		rewardBasedVideo.LoadAd(request2, RewardBased);

		//For getting Ads
		interstitial.OnAdClosed += HandleOnAdClosed;

		//For Video Rewards Ads - for free diamonds
		rewardBasedVideo.OnAdRewarded += AdRewarded;
		// Closing either the interstitial or the rewarded video routes to HandleOnAdClosed, so
		// both grant coins. A fully watched rewarded video also grants diamonds through
		// AdRewarded.
		rewardBasedVideo.OnAdClosed += HandleOnAdClosed;

		
		#endregion
	}
	
	void interstitialReceivedAdEvent() {
		
		Debug.Log("interstitialReceivedAdEvent");
	}
	
	/// <summary>
	/// Buy and the price query in Start both require the flag set here.
	/// </summary>
	void billingSupportedEvent() {
		Debug.Log("billingSupported ");
		canMakePayments = true;
	}
	
	// Use this for initialization
	void Start () {

		// Wi-Fi/LAN and mobile data both count as online. This flag is read only here and again in
		// Buy, so a connection that drops later is not noticed.
		if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork ||Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
		{
			CanPurchase =true;
		}

		//Get Prices for all Iap Products
		if (CanPurchase == true && canMakePayments == true) {
				
			// These six product IDs use the same "mypup" prefix plus diamond amount that Buy
			// builds, matching the six Buying methods.
			string[] skus = new string[] {"mypup80", "mypup500", "mypup1200", "mypup2500", "mypup6500", "mypup14000"};
			GoogleIAB.queryInventory(skus);
					
		}
		//end
		
		if(PlayerPrefs.HasKey("MyDog")){
			CurDog = PlayerPrefs.GetInt("MyDog");
		} else {
			CurDog = 0;
		}
		
		// Chooses the dog's coat from the index saved by the dog-selection scene, or 0 on first
		// run.
		DogBody.material.mainTexture = MyMaterial[CurDog];
		
		// Progress decay is applied before any activity reads the progress values or bars.
		DoProgressThing();
		
		// Fetched before the first-launch coin branch below, which plays a sound through it.
		MyAudio = GetComponent<AudioSource>();
		
		//Get All Refences
		MyNavMesh = GetComponent<UnityEngine.AI.NavMeshAgent>();
		MyTrans = GetComponent<Transform>();
		
		MyAnim.wrapMode = WrapMode.Loop;
		MyAnim.Play ("idle");
		// Calls ChangeAnimWhileWaiting after 1 s and then every 10 s; that method does nothing
		// visible unless the dog is idle.
		InvokeRepeating ("ChangeAnimWhileWaiting", 1, 10);
		
		if(PlayerPrefs.HasKey("DogLevelProgress")){
			
			DogLevelFloat = PlayerPrefs.GetFloat("DogLevelProgress");
			DogLevelProgress.fillAmount = DogLevelFloat;
			
		} else {
			
			DogLevelFloat = 0.0f;
			DogLevelProgress.fillAmount = DogLevelFloat;
		}
		//Coins Stuff
		if(PlayerPrefs.HasKey("MyCoins")){
			MyCoins = PlayerPrefs.GetInt("MyCoins");
			CoinsLabel.text = "" + MyCoins;
			PurchaseCoinsLabel.text = "" + MyCoins;
		} else {
			
			// First launch: 200 coins, saved at once so the free-coins panel appears only this one
			// time.
			MyCoins = 200;
			NGUITools.SetActive(FreeCoinsPanel,true);
			PlayerPrefs.SetInt("MyCoins", MyCoins);
			MyAudio.PlayOneShot(FreeCoinsSound);
			CoinsLabel.text = "" + MyCoins;
		}
		
		//Diamonds
		if(PlayerPrefs.HasKey("MyDiamonds")){
			
			MyDiamonds = PlayerPrefs.GetInt("MyDiamonds");
			HeaderDiamondsLabel.text = "" + MyDiamonds;
			PurchaseDiamondsLabel.text = "" + MyDiamonds;
			
		} else {
			
			// First launch gives 10 diamonds, saved immediately.
			MyDiamonds = 10;
			PlayerPrefs.SetInt("MyDiamonds", MyDiamonds);
			HeaderDiamondsLabel.text = "" + MyDiamonds;
			PurchaseDiamondsLabel.text = "" + MyDiamonds;
		}
		
		//My House Stuff
		if(PlayerPrefs.HasKey("CurOwnedHouse")){
			CurOwnedHouse = PlayerPrefs.GetInt("CurOwnedHouse");
		} else {	
			CurOwnedHouse = 1;
			PlayerPrefs.SetInt("CurOwnedHouse", CurOwnedHouse);
		}	
		
		if(PlayerPrefs.HasKey("CurChoosenHouse")){
			CurChoosenHouse = PlayerPrefs.GetInt("CurChoosenHouse");
		} else {	
			CurChoosenHouse = 1;
			PlayerPrefs.SetInt("CurChoosenHouse", CurChoosenHouse);
		}
		
		if(PlayerPrefs.HasKey("DogLevelInt")){
			DogLevelInt = PlayerPrefs.GetInt("DogLevelInt");
			DogLevelUI.text = "" + DogLevelInt;
		} else {
			// With no saved key the level starts at 1 but is not written until the first level-up.
			DogLevelInt = 1;
			DogLevelUI.text = "" + DogLevelInt;
		}
		
		if(PlayerPrefs.HasKey("SkipDogLevel")){
			// With no saved key SkipDogLevel keeps its field default of 0.
			SkipDogLevel = PlayerPrefs.GetInt("SkipDogLevel");
		}
		
		// Needs DogLevelInt, SkipDogLevel and CurOwnedHouse, which are all loaded above.
		CheckOwnedHouses();
		
		// The tutorial hands form a chain: activities, then games, then house, then dogs. Each
		// saved key hides its own hand and shows the next, and because the checks run in this
		// order, a later key hides a hand shown by an earlier check.
		if(PlayerPrefs.HasKey("TutorialHandActivities")){
			
			NGUITools.SetActive(TutorialHandActivities, false);
			NGUITools.SetActive(TutorialHandGames, true);
		}
		
		if(PlayerPrefs.HasKey("TutorialHandGames")){
			
			NGUITools.SetActive(TutorialHandGames, false);
			NGUITools.SetActive(TutorialHandMyHouse, true);
		}
		
		if(PlayerPrefs.HasKey("TutorialHandMyHouse")){
			
			NGUITools.SetActive(TutorialHandMyHouse, false);
			NGUITools.SetActive(TutorialHandDogs, true);
		}
		
		if(PlayerPrefs.HasKey("TutorialHandDogs")){
			
			NGUITools.SetActive(TutorialHandDogs, false);
			
		}
		
	}
	
	/// <summary>
	/// Returning to the foreground reruns the decay check. If both this and OnApplicationPause
	/// fire, the second run finds the timestamp the first one saved when it changed anything, and
	/// only reloads the values.
	/// </summary>
	protected void OnApplicationFocus(bool focus)
 	{
		
		//Back to Foreground
		if (focus==true)
		{
			DoProgressThing();
		}
 	}
	
 
 	protected void OnApplicationPause(bool pause)
 	{
		//Back to Foreground
		if (pause==false)
		{
			DoProgressThing();
		}
 	}
	
	/// <summary>
	/// Saving the quit time makes the next launch measure decay from this moment.
	/// </summary>
	protected void OnApplicationQuit()
 	{
		TodayMinute = System.DateTime.Now.Minute;
		TodayHour = System.DateTime.Now.Hour;
		TodayDay = System.DateTime.Now.Day;
		TodayYear = System.DateTime.Now.Year;
		TodayMonth = System.DateTime.Now.Month;
		
		LastTodayMinute = TodayMinute;
		PlayerPrefs.SetInt("LastTodayMinute", LastTodayMinute);
		
		LastTodayHour = TodayHour;
		PlayerPrefs.SetInt("LastTodayHour", LastTodayHour);
		
		LastTodayDay = TodayDay;
		PlayerPrefs.SetInt("LastTodayDay", LastTodayDay);
		
		LastTodayMonth = TodayMonth;
		PlayerPrefs.SetInt("LastTodayMonth", LastTodayMonth);
		
		LastTodayYear = TodayYear;
		PlayerPrefs.SetInt("LastTodayYear", LastTodayYear);
		
 	}
	
	
	/// <summary>
	/// Decay rule: a different calendar day, or any hour change (even 10:59 to 11:00), resets all
	/// progress to 0. Within the same hour, a gap of 30 or more minutes caps progress at 0.5, a gap
	/// of 15 to 29 caps it at 0.75, and anything less just reloads. For a saved time of 10:05,
	/// opening at 10:40 caps at 0.5, at 10:25 caps at 0.75, and at 10:12 changes nothing.
	/// </summary>
	private void DoProgressThing () {
		
		
		TodayMinute = System.DateTime.Now.Minute;
		TodayHour = System.DateTime.Now.Hour;
		TodayDay = System.DateTime.Now.Day;
		TodayYear = System.DateTime.Now.Year;
		TodayMonth = System.DateTime.Now.Month;
		
		// On the very first run this saves the current time as the last timestamp, so the
		// comparison below falls through to a plain reload.
		GetSavedTimes ();
		
		if(LastTodayYear != TodayYear || LastTodayMonth != TodayMonth || LastTodayDay != TodayDay){
			
			ResetProgress ();
			
		} else if(LastTodayHour != TodayHour){
			
			ResetProgress ();
			
		} else if(LastTodayMinute != TodayMinute){
			
			//Set half if above 30mins or 75% if below 30mins more than 15mins
			
			if(TodayMinute - LastTodayMinute >= 30){
				
				SetHalfProgress ();
				
			} else if(TodayMinute - LastTodayMinute >= 15){
				
				Set75Progress ();
				
			} else {
				
				GetCurrentProgress ();
				
			}
			
		} else {
			
			GetCurrentProgress ();
			
		}
	}
	
	void Update () {
		
		#region - Messagelabel Dims -
		// Once the message timer has passed, the popup hides, except while a purchase is still
		// being processed.
		if (Time.time > timer)
		{
			if (messagelabel.isActiveAndEnabled && !processing)
			{
				NGUITools.SetActive(internetmessage, false);
			}
		}
		
		// A purchase with no callback within 30 s is abandoned. The UI comes back, and because
		// processing is now false, a success callback arriving later adds no diamonds.
		if (processing && (Time.time > timeout))
		{
			processing =false;
			allon();
			timer = Time.time + 5;
			messagelabel.text = "Process Timesout, Please try again!";
		}
		#endregion 
		
		// An open swipe window that outlives its 1.5-second deadline counts as a failed round.
		if(StartedTricks && CanSwipe && TricksTimer < Time.time){
			
			TrickFailed();
			
		}
		
		//Go Get Ball Dog
		if(GetBall == true){
			
			
			//Find Nav Mesh
			if ( CantGetBall == false ) {
				// The destination is reset every frame because the thrown ball is a rolling
				// rigidbody; this stops once the dog has given up on it.
				MyNavMesh.destination = Ball.position;
				MyNavMesh.Resume();
			}
			
			//Distance from the ball
			float DistanceFromBall = Vector3.Distance (MyTrans.position, Ball.position);
			
			//Go back to start after so much time if the ball couldn't be reached
			if(FitchTimer < Time.time){
				
				print ("FitchTimer < Time.time");
				
				// Gives up on the ball 20 s after the throw. The speed is chosen by distance from
				// home: over 5 means run at 10, over 1 means walk at 3, otherwise idle. At 7 units
				// away the dog runs.
				GetBall = false;
				MyNavMesh.destination = StartPos.position;
				MyNavMesh.Resume();
				MyAnim.wrapMode = WrapMode.Loop;
				// The variable now holds the distance to home, and CantGetBall is set just below,
				// so the grab check that follows is skipped this frame.
				DistanceFromBall = Vector3.Distance(MyTrans.position, StartPos.position);
				if(DistanceFromBall > 5.0f){
					MyAnim.CrossFade("run", crossFade);
					MyNavMesh.speed = 10;
				} else if(DistanceFromBall > 1.0f){
					MyAnim.CrossFade("walk", crossFade);
					MyNavMesh.speed = 3;
				} else {
					MyAnim.CrossFade("idle", crossFade);
				}
				
				MyNavMesh.stoppingDistance = 0;
				
				aim.Disable();
				lookAt.Disable();
				CantGetBall = true;
			}
			
			//Wait for a certain distance from the ball if idle
			if(DistanceFromBall < 2.5f && CantGetBall == false){
				
				//Actual View of the dog to use a ball IK 2.5f to look at from
				Quaternion LookRot = Quaternion.LookRotation (Ball.position - MyTrans.position);
				// Lerping with 0.1 each frame turns the dog a tenth of the remaining angle toward
				// the ball per frame.
				MyTrans.rotation = Quaternion.Lerp(MyTrans.rotation, LookRot, 0.1f);
				
				aim.enabled = true;
				lookAt.enabled = true;
				GrabbingBall = true;
				
				
				// Three bands by distance from the grab point: under 0.5 grab, up to 1.0 play the
				// pickup clip and halt, otherwise keep walking at speed 3. At 0.8 the dog stops
				// and plays pickup.
				if(Vector3.Distance(BallGrabPos.position, Ball.position) < 0.5f ) {
					
					//Stop
					MyNavMesh.Stop();
					// GetBall is cleared before GrabBall starts so this block cannot start the
					// coroutine again on the next frame.
					GetBall = false;
					
					StartCoroutine(GrabBall ());
					
				} else if(Vector3.Distance(BallGrabPos.position, Ball.position) <= 1.0f ) {
					
					MyAnim.wrapMode = WrapMode.Once;
					MyAnim.CrossFade("pickup", crossFade);
					
					MyNavMesh.Stop();
					
				} else {
					
					MyNavMesh.Resume();
					MyAnim.wrapMode = WrapMode.Loop;
					MyAnim.CrossFade("walk", crossFade);
					MyNavMesh.speed = 3;
				}
				
			}
			
		}
		
		if(GrabbingBall == true){
			
			// The IK targets are refreshed and the solvers updated by hand every frame while
			// grabbing, so the head follows the moving ball.
			aim.solver.SetIKPosition(Ball.position);
			lookAt.solver.SetIKPosition(Ball.position);
			
			aim.solver.Update();
			lookAt.solver.Update();
		}
		
		if(HasBall == true){
			
			float DistanceFromTargetPos = Vector3.Distance (MyTrans.position, StartPos.position);
			
			// Arrival home with the ball. Each fetch adds 0.5, so two fetches fill the bar: 0 to
			// 0.5 returns the ball for another throw, and 0.5 to 1.0 completes the activity.
			if(DistanceFromTargetPos <= 1.0f){
				MyNavMesh.Stop();
				HasBall = false;
				
				MyAnim.wrapMode = WrapMode.Loop;
				MyAnim.CrossFade("idle", crossFade);
				
				WaitToGiveBall = true;
				
				FitchProgress += 0.5f;
				MyAudio.PlayOneShot(ProgressIncreaseSound);
				if(FitchProgress >= 1.0f){
					BackToMain();
					// The same level-up steps appear in all five activity completions: add 0.1,
					// and at 1.0 or more raise the integer level, save it and play the dance.
					DogLevelFloat += 0.1f;
					MyAudio.PlayOneShot(LevelFloatIncreaseSound);
					if(DogLevelFloat >= 1.0f){
						
						MyAudio.PlayOneShot(LevelIntIncreaseSound);
						
						//Increase Dog Level Int
						DogLevelInt++;
						PlayerPrefs.SetInt("DogLevelInt", DogLevelInt);
						DogLevelUI.text = "" + DogLevelInt;
						DogLevelFloat = 1.0f - DogLevelFloat;
						
						StartCoroutine(PlayLevelIncrease());
						
					}
					DogLevelProgress.fillAmount = DogLevelFloat;
					PlayerPrefs.SetFloat("DogLevelProgress", DogLevelFloat);
					// Fetch progress is clamped to 1.0 so the bar never shows more than full.
					FitchProgress = 1.0f;
					LevelIncreaseParticles.Emit();
					BallInMouth.SetActive(false);
					MyDraggedBall.PutTargetToStartPos();
					UIBall.transform.localPosition = new Vector3 (-448f,-80f,0f);
					// Clears WaitToGiveBall after 1 s, which lets the normal idle turning resume.
					StartCoroutine(WaitToAlighnWithStartPos());
					
				} else {
					// An unfinished fetch bar hands the UI ball back for the next throw.
					StartCoroutine(PutBallBack());
				}
				
				FitchProgressBar.value = FitchProgress;
				PlayerPrefs.SetFloat("FitchProgress", FitchProgress);
				
				
			}
			
		}
		
		if(CantGetBall == true){
			
			// Return after giving up. It ends like a normal fetch, but adds no progress and lets
			// PutBallBack offer the ball again.
			float DistanceFromTargetPos = Vector3.Distance (MyTrans.position, StartPos.position);
			
			MyNavMesh.destination = StartPos.position;
			MyNavMesh.Resume();
			
			if(DistanceFromTargetPos <= 1.0f){
				MyNavMesh.Stop();
				HasBall = false;
				
				MyAnim.wrapMode = WrapMode.Loop;
				MyAnim.CrossFade("idle", crossFade);
				
				WaitToGiveBall = true;
				
				CantGetBall = false;
				
				aim.Disable();
				lookAt.Disable();
				StartCoroutine(PutBallBack());
				
			}
			
		}
		
		if(WaitToGiveBall == true){
			
			// While waiting to hand over the ball, the dog keeps turning to face StartPos.
			MyTrans.rotation = Quaternion.Lerp(MyTrans.rotation, StartPos.rotation, 0.1f);
			
		}
		
		//look at UIBall after throwing
		if(LookAtUIBall == true){
			// EnableKI sets this flag so the dog watches the UI ball before the throw; the throw
			// clears it.
			aim.solver.SetIKPosition(UIBall.transform.position);
			lookAt.solver.SetIKPosition(UIBall.transform.position);
			
			aim.solver.Update();
			lookAt.solver.Update();
		}
		
		//Eating activity stuff
		if(Eating == true){
			
			// Eating is already true while the food panel is open, but the dog only moves after
			// GoEat, so this check fires only once it reaches EatingPos.
			float DistanceFromTargetPos = Vector3.Distance (MyTrans.position, EatingPos.position);
			
			if(DistanceFromTargetPos <= 1.0f){
				
				MyNavMesh.Stop();
				Eating = false;
				StartEatingNow = true;
				// StartEating plays the eating clip three times and then hands over to DoneEating
				// for the walk home.
				StartCoroutine(StartEating());
				
			}	
		}
		
		if(StartEatingNow == true){
			
			// Turns the dog to face the food bowl while it eats.
			MyTrans.rotation = Quaternion.Lerp(MyTrans.rotation, EatingPos.rotation, 0.1f);
			
		}
		// On reaching home the meal's EatProgressAmount is added. From 0.5, food 5 (1.0) gives
		// 1.5, which gains level progress and is clamped to 1.0. From 0, food 6 (0.5) gives 0.5
		// with no level gain.
		if(DoneEating == true){
			
			float DistanceFromTargetPos = Vector3.Distance (MyTrans.position, StartPos.position);
			
			if(DistanceFromTargetPos <= 1.0f){
				
				MyNavMesh.Stop();
				DoneEating = false;
				
				MyAnim.wrapMode = WrapMode.Loop;
				MyAnim.CrossFade("idle", crossFade);
				EatingProgress += EatProgressAmount;
				MyAudio.PlayOneShot(ProgressIncreaseSound);
				
				if(EatingProgress >= 1.0f){
					DogLevelFloat += 0.1f;
					MyAudio.PlayOneShot(LevelFloatIncreaseSound);
					if(DogLevelFloat >= 1.0f){
						
						MyAudio.PlayOneShot(LevelIntIncreaseSound);
						
						//Increase Dog Level Int
						DogLevelInt++;
						PlayerPrefs.SetInt("DogLevelInt", DogLevelInt);
						DogLevelUI.text = "" + DogLevelInt;
						DogLevelFloat = 1.0f - DogLevelFloat;
						
						StartCoroutine(PlayLevelIncrease());
						
					}
					DogLevelProgress.fillAmount = DogLevelFloat;
					PlayerPrefs.SetFloat("DogLevelProgress", DogLevelFloat);
					EatingProgress = 1.0f;
					LevelIncreaseParticles.Emit();
				}
				
				EatingProgressBar.value = EatingProgress;
				PlayerPrefs.SetFloat("EatingProgress", EatingProgress);
				BackToMain();
				
			}
			
		}
		
		//Using Toilet Stuff
		if(UsingToilet == true){
			
			// Arrival test against the toilet spot chosen at random in GoToToilet.
			float DistanceFromTargetPos = Vector3.Distance (MyTrans.position, PickedToiletPos.position);
			
			if(DistanceFromTargetPos <= 1.0f){
				
				MyNavMesh.Stop();
				UsingToilet = false;
				StartUsingToiletNow = true;
				StartCoroutine(StartUsingToilet());
				
			}	
		}
		
		// Toilet progress is set straight to 1.0, so a single trip completes it and the level
		// check that follows always passes.
		if(DoneUsingToilet == true){
			
			float DistanceFromTargetPos = Vector3.Distance (MyTrans.position, StartPos.position);
			
			if(DistanceFromTargetPos <= 1.0f){
				
				MyNavMesh.Stop();
				DoneUsingToilet = false;
				
				MyAnim.wrapMode = WrapMode.Loop;
				MyAnim.CrossFade("idle", crossFade);
				ToiletProgress = 1.0f;
				MyAudio.PlayOneShot(ProgressIncreaseSound);
				
				if(ToiletProgress >= 1.0f){
					DogLevelFloat += 0.1f;
					MyAudio.PlayOneShot(LevelFloatIncreaseSound);
					if(DogLevelFloat >= 1.0f){
						
						MyAudio.PlayOneShot(LevelIntIncreaseSound);
						
						//Increase Dog Level Int
						DogLevelInt++;
						PlayerPrefs.SetInt("DogLevelInt", DogLevelInt);
						DogLevelUI.text = "" + DogLevelInt;
						DogLevelFloat = 1.0f - DogLevelFloat;
						
						StartCoroutine(PlayLevelIncrease());
						
					}
					DogLevelProgress.fillAmount = DogLevelFloat;
					PlayerPrefs.SetFloat("DogLevelProgress", DogLevelFloat);
					ToiletProgress = 1.0f;
					LevelIncreaseParticles.Emit();
				}
				
				ToiletProgressBar.value = ToiletProgress;
				PlayerPrefs.SetFloat("ToiletProgress", ToiletProgress);
				
				//Tutorial
				if(!PlayerPrefs.HasKey("TutorialHandGames")){
					
					NGUITools.SetActive(TutorialHandGames, true);
					
				}
				
				BackToMain();
				
			}
		}
		
		//For the Dog Face
		if(HeadGrab == true && Time.time > BiteTimer){
			
			// A held head touch loops the stand-up clip with panting, restarting whenever
			// BiteTimer, set from the clip length, has passed.
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.CrossFade("standontwolegs", crossFade);
			
			BiteTimer = Time.time + MyAnim["standontwolegs"].length;
			
			MyAudio.PlayOneShot(PuppyPantingSound);
			
		}
		
		//For the Right Hand Of The Dog
		if(RightHandGrab == true && Time.time > BiteTimer){
			
			// A held paw touch replays the pickup clip with a bite sound once per clip length; the
			// left paw below does the same.
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.CrossFade("pickup", crossFade);
			
			MyAudio.PlayOneShot(PuppyBiteSound);
			
			BiteTimer = Time.time + MyAnim["pickup"].length;
		}
		
		
		//For the Left Hand Of the Dog
		if(LeftHandGrab == true && Time.time > BiteTimer){
			
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.CrossFade("pickup", crossFade);
			
			MyAudio.PlayOneShot(PuppyBiteSound);
			
			BiteTimer = Time.time + MyAnim["pickup"].length;
		}
		
		//stops dog from turning around if doing stuff
		if(GetBall == false && HasBall == false && WaitToGiveBall == false && HeadGrab == false && RightHandGrab == false && LeftHandGrab == false && Eating == false && UsingToilet == false && StartEatingNow == false && StartUsingToiletNow == false && DoneEating == false && DoneUsingToilet == false && StartedTricks == false && CantGetBall == false && PlayingLevelIncrease == false && EndWalkingTheDog == false && WalkingTheDog == false){
			
			//Actual View of the dog
			MyTrans.rotation = Quaternion.Lerp(MyTrans.rotation, StartPos.rotation, 0.1f);
				
			
		}
		
		//Turn camera around after finishing walking the dog
		if(TurnCameraAround == true){
			print ("Turning camera around");
			// Turns the camera a tenth of the remaining angle per frame toward the last trail
			// point's rotation, for the 3 s that TurnCameraAroundNow allows.
			CameraTrans.rotation = Quaternion.Lerp(CameraTrans.rotation, WalkTheDogTrail01[WalkTheDogTrail01.Length-1].rotation, 0.1f);
			
		}
		
		//WalkTheDog
		if(WalkingTheDog == true){
			
			// During a walk, mouse look and IK are off, and each frame the camera agent follows
			// the dog while the dog heads to the current trail point.
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.CrossFade("walk", crossFade);
			MyNavMesh.speed = 3;
			LookAround.enabled = false;
			
			CurWalkTheDogPos = WalkTheDogTrail01[CurWalkTheDogPosNumber].position;
			
			CameraNavMesh.destination = MyTrans.position;
			CameraNavMesh.speed = 2;
			CameraNavMesh.Resume();
			
			MyNavMesh.destination = CurWalkTheDogPos;
			MyNavMesh.Resume();
			
			aim.Disable();
			lookAt.Disable();
			
			float DistanceFromTargetPos = Vector3.Distance (MyTrans.position, CurWalkTheDogPos);
			
			if(DistanceFromTargetPos <= 1.0f){
				
				CurWalkTheDogPosNumber++;
				
				// The walk ends once the index passes Length-2, so the last trail point is never a
				// dog waypoint; it is the camera's final stop. With 5 points the dog visits 0 to
				// 3, and after reaching 3 the index becomes 4, which is greater than 3.
				if(CurWalkTheDogPosNumber > WalkTheDogTrail01.Length-2){
					
					MyNavMesh.destination = StartPos.position;
					MyNavMesh.stoppingDistance = 0;
					
					CameraNavMesh.destination = WalkTheDogTrail01[WalkTheDogTrail01.Length-1].position;
					CameraNavMesh.stoppingDistance = 0;
					
					WalkingTheDog = false;
					EndWalkingTheDog = true;
					
					NGUITools.SetActive(BackMainButton, false);
					
					WalkingTheDogComplete = true;
					
					CurWalkTheDogPosNumber = 0;
				}
				
			}
			
		}
		
		//Check for the last spot when walked dog
		if(EndWalkingTheDog == true){
			
			// The agent stops the dog at home once it is within 0.11 of StartPos.
			float NormalDistance = Vector3.Distance (MyTrans.position, StartPos.position);
			
			if(NormalDistance <= 0.11f){
				
				MyAnim.wrapMode = WrapMode.Loop;
				MyAnim.CrossFade("idle", crossFade);
				MyNavMesh.Stop();
			}
			
			// The walk ends when the camera is within 0.1 of the last trail point. Progress is
			// credited only if WalkingTheDogComplete is set, meaning the trail was finished rather
			// than cut short by BackToMain.
			float DistanceFromTargetPos = Vector3.Distance (CameraTrans.position, WalkTheDogTrail01[WalkTheDogTrail01.Length-1].position);
			
			if(DistanceFromTargetPos <= 0.1f){
				
				TurnCameraAround = true;
				StartCoroutine(TurnCameraAroundNow());
				CameraNavMesh.Stop();
				CameraNavMesh.enabled = false;
				
				EndWalkingTheDog = false;
				
				if(WalkingTheDogComplete == true){
					
					WalkProgress = 1.0f;
					MyAudio.PlayOneShot(ProgressIncreaseSound);
					
					if(WalkProgress >= 1.0f){
						
						DogLevelFloat += 0.1f;
						MyAudio.PlayOneShot(LevelFloatIncreaseSound);
						if(DogLevelFloat >= 1.0f){
							
							MyAudio.PlayOneShot(LevelIntIncreaseSound);
							
							//Increase Dog Level Int
							DogLevelInt++;
							PlayerPrefs.SetInt("DogLevelInt", DogLevelInt);
							DogLevelUI.text = "" + DogLevelInt;
							DogLevelFloat = 1.0f - DogLevelFloat;
							
							StartCoroutine(PlayLevelIncrease());
							
						}
						
						DogLevelProgress.fillAmount = DogLevelFloat;
						PlayerPrefs.SetFloat("DogLevelProgress", DogLevelFloat);
						LevelIncreaseParticles.Emit();
					}
					
					WalkProgressBar.value = WalkProgress;
					PlayerPrefs.SetFloat("WalkProgress", WalkProgress);
					
				}
				
				// Both walk flags are false by now, so BackToMain takes its branch that restores
				// the activity buttons.
				BackToMain();
				
			}

		}
		
		
	}
	
	/// <summary>
	/// After 3 s of turning, the camera is handed back to mouse look.
	/// </summary>
	IEnumerator TurnCameraAroundNow () {
		
		yield return new WaitForSeconds (3f);
		
		TurnCameraAround = false;
		
		LookAround.enabled = true;
		
	}
	
	public void LoadGame01 () {
		StartCoroutine(LoadGame01ShowLoading());
	}
	
	/// <summary>
	/// The 0.5-second wait gives the loading panel frames on screen before Application.LoadLevel
	/// switches scenes. The other scene loaders below follow the same pattern.
	/// </summary>
	IEnumerator LoadGame01ShowLoading () {
		
		NGUITools.SetActive(LoadingGO,true);
		LoadingLabel.text = "Going inside the house for some couch jumping!";
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("Scene01");
	}
	
	public void LoadGame02 () {
		StartCoroutine(LoadGame02ShowLoading());
	}
	
	IEnumerator LoadGame02ShowLoading () {		
		
		NGUITools.SetActive(LoadingGO,true);
		LoadingLabel.text = "Heading to the backyard for some jumping and ducking!";
		yield return new WaitForSeconds (0.5f); 
		Application.LoadLevel("Scene04");
		
	}
	
	public void LoadGame03 () {
		StartCoroutine(LoadGame03ShowLoading());
	}
	
	IEnumerator LoadGame03ShowLoading () {
		
		NGUITools.SetActive(LoadingGO,true);
		LoadingLabel.text = "Back to the house for some manoeuvering!";
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel("Scene07");
	}
	
	public void CloseFreeCoinsPanel () {
		
		NGUITools.SetActive(FreeCoinsPanel,false);
		
	}
	
	/// <summary>
	/// Opening the dog shop completes the last tutorial step.
	/// </summary>
	public void MoreDogs () {
		
		//Tutorial
		if(!PlayerPrefs.HasKey("TutorialHandDogs")){
			
			PlayerPrefs.SetInt("TutorialHandDogs", 0);
			NGUITools.SetActive(TutorialHandDogs,false);
			
		}
		StartCoroutine(MoreDogsShowLoading());
	}
	
	IEnumerator MoreDogsShowLoading () {
		
		NGUITools.SetActive(LoadingGO,true);
		LoadingLabel.text = "Yay getting new dog!";
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel("BuyDog");
	}
	
	public void PurchaseFood(GameObject CurFoodGO)  {
		
		// The clicked food object's name must be a whole number, or Int32.Parse throws. Names 0 to
		// 6 set a price and the amount of eating progress; any other number keeps price 0 and the
		// previous EatProgressAmount.
		int CurFood = Int32.Parse(CurFoodGO.name);
		print("CurFood: " + CurFood);
		
		int CurFoodPrice = 0;
		
		if(CurFood == 6){
			CurFoodPrice = 70;
			EatProgressAmount = 0.5f;  
		} else if(CurFood == 5){
			CurFoodPrice = 120;
			EatProgressAmount = 1f;
		} else if(CurFood == 4){
			CurFoodPrice = 90;
			EatProgressAmount = 0.7f;
		} else if(CurFood == 3){
			CurFoodPrice = 100;
			EatProgressAmount = 0.8f;
		} else if(CurFood == 2){
			CurFoodPrice = 70;
			EatProgressAmount = 0.5f;
		} else if(CurFood == 1){
			CurFoodPrice = 80;
			EatProgressAmount = 0.6f;
		} else if(CurFood == 0){
			CurFoodPrice = 110;
			EatProgressAmount = 0.9f;
		}
		
		// Coins are deducted and saved before the walk starts. GoEatPurchasedFood closes the panel
		// after 1 s and sends the dog to the bowl.
		if(MyCoins >= CurFoodPrice){
			
			MyCoins -= CurFoodPrice;
			PlayerPrefs.SetInt("MyCoins",MyCoins);
			CoinsLabel.text = "" + MyCoins;
			MyAudio.PlayOneShot(PurchaseFoodDoneSound);
			NGUITools.SetActive(BackMainButton, false);
			StartCoroutine(GoEatPurchasedFood());
			
		} else {
			
			//You dont have enough coins, get some more to eat
			
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			// Offers diamonds instead at a tenth of the coin price, for example 120 coins for 12
			// diamonds.
			CurNotEnoughCoinsAmount = CurFoodPrice/10;
			NotEnoughCoinsLabel.text = "" + CurNotEnoughCoinsAmount;
			MyAudio.PlayOneShot(WrongActionSound);
			
		}
		
	}
	
	public void CloseNotEnoughCoinsPanel () {
		
		NGUITools.SetActive(NotEnoughCoinsPanel, false);
		
	}
	
	IEnumerator GoEatPurchasedFood () {
		
		yield return new WaitForSeconds (1f);
		
		NGUITools.SetActive(FoodPanel, false);
		
		GoEat ();
		
	}
	
	/// <summary>
	/// Closing without buying clears Eating, so Update never treats the dog as heading to the bowl.
	/// </summary>
	public void CloseFoodPanel () {
		
		NGUITools.SetActive(FoodPanel, false);
		Eating = false;
		BackToMain();

	}
	
	/// <summary>
	/// Pays the diamond price worked out in PurchaseFood. Coins are untouched, and the
	/// EatProgressAmount set by that failed purchase still applies to this meal.
	/// </summary>
	public void GetMoreCoins () {
		
		if(MyDiamonds >= CurNotEnoughCoinsAmount){
			
			MyDiamonds -= CurNotEnoughCoinsAmount;
			PlayerPrefs.SetInt("MyDiamonds",MyDiamonds);
			HeaderDiamondsLabel.text = "" + MyDiamonds;
			PurchaseDiamondsLabel.text = "" + MyDiamonds;
			MyAudio.PlayOneShot(PurchaseFoodDoneSound);
			NGUITools.SetActive(BackMainButton, false);
			NGUITools.SetActive(NotEnoughCoinsPanel, false);
			StartCoroutine(GoEatPurchasedFood());
			
		} else {
			
			NGUITools.SetActive(NotEnoughCoinsPanel, false);
			NGUITools.SetActive(NotEnoughDiamondsPanel, true);
			
		}
		
	}
	
	/// <summary>
	/// The activity buttons are indexed eat 0, toilet 1, fetch 2, walk 3, tricks 4. Each activity
	/// hides every button except its own and refuses with a sound once its bar is full.
	/// </summary>
	public void ActivityEat () {
		
		if(EatingProgressBar.value < 1.0f){
			
			for (int i = 0 ; i < ActivityButtons.Length; i++){
				
				if(i != 0){
					
					NGUITools.SetActive(ActivityButtons[i],false);
					
				}
				
			}
			
			NGUITools.SetActive(BackMainButton, true);
			
			NGUITools.SetActive(UIBall, false);
			
			Eating = true;
			NGUITools.SetActive(FoodPanel, true);
			
		} else {
			MyAudio.PlayOneShot(WrongActionSound);
		}
		
	}
	
	/// <summary>
	/// The toilet trip starts moving at once and marks the first tutorial step done.
	/// </summary>
	public void ActivityToilet () {
		
		if(ToiletProgressBar.value < 1.0f){
			
			for (int i = 0 ; i < ActivityButtons.Length; i++){
				
				if(i != 1){
					
					NGUITools.SetActive(ActivityButtons[i],false);
					
				}
				
			}
			
			NGUITools.SetActive(UIBall, false);
			
			//Set dog pos near toilet
			UsingToilet = true;
			
			if(!PlayerPrefs.HasKey("TutorialHandActivities")){
			
			PlayerPrefs.SetInt("TutorialHandActivities", 0);
			NGUITools.SetActive(TutorialHandActivities,false);
			
			}
			
			GoToToilet ();
			
		} else {
			
			MyAudio.PlayOneShot(WrongActionSound);
			
		}
	}
	
	/// <summary>
	/// Only shows the UI ball. The throw itself starts from the drag handlers or ThrowBall.
	/// </summary>
	public void ActivityFitch () {
		
		if(FitchProgressBar.value < 1.0f){
			
			for (int i = 0 ; i < ActivityButtons.Length; i++){
				
				if(i != 2){
					
					NGUITools.SetActive(ActivityButtons[i],false);
					
				}
				
			}
			
			NGUITools.SetActive(BackMainButton, true);
			
			NGUITools.SetActive(UIBall, true);
			
		} else {
			
			MyAudio.PlayOneShot(WrongActionSound);
			
		}
		
	}
	
	/// <summary>
	/// Opens the tricks panel; a round starts only when StartTricks is pressed.
	/// </summary>
	public void ActivityTricks () {
		
		if(TricksProgressBar.value < 1.0f){
			
			for (int i = 0 ; i < ActivityButtons.Length; i++){
				
				if(i != 4){
					
					NGUITools.SetActive(ActivityButtons[i],false);
					
				}
				
			}
			
			NGUITools.SetActive(BackMainButton, true);
			
			NGUITools.SetActive(UIBall, false);
			
			NGUITools.SetActive(TricksPanel, true);
			TricksIndicator.color = Color.gray;
			
		} else {
			
			MyAudio.PlayOneShot(WrongActionSound);
			
		}
		
	}
	
	public void AcitivityWalk () {
		
		if(WalkProgressBar.value < 1.0f){
			
			// A new walk is refused while a walk or its return leg is still in progress.
			if(WalkingTheDog == false && EndWalkingTheDog == false){
				
				for (int i = 0 ; i < ActivityButtons.Length; i++){
					
					if(i != 3){
						
						NGUITools.SetActive(ActivityButtons[i],false);
						
					}
					
				}
				
				NGUITools.SetActive(BackMainButton, true);
				
				NGUITools.SetActive(UIBall, false);
				
				WalkingTheDog = true;
				
				CameraNavMesh.enabled = true;
				
				WalkingTheDogComplete = false;
				
			} else {
				
				MyAudio.PlayOneShot(WrongActionSound);
				
			}
			
		} else {
			
			MyAudio.PlayOneShot(WrongActionSound);
		}
	}
	
	public void CloseTricksPanel () {
		
		NGUITools.SetActive(TricksPanel, false);
		
		StartedTricks = false;
		
		BackToMain();
	}
	
	/// <summary>
	/// Hides the start and back buttons for the round and resets the swipe counter, then runs the
	/// countdown.
	/// </summary>
	public void StartTricks () {
		
		StartedTricks = true;
		SwipesCounter = 0;
		
		NGUITools.SetActive(TricksStartButton, false);
		TricksIndicator.color = Color.gray;
		
		NGUITools.SetActive(BackMainButton, false);
		NGUITools.SetActive(MyTricksLabel.gameObject, true);
		
		StartCoroutine(PlayTricks());
		
	}
	
	void FingerGestures_OnFingerSwipe(int fingerIndex, Vector2 startPos, 
	                                  FingerGestures.SwipeDirection direction,
	                                  float velocity) 
	{
		
		// Only the four straight directions are mapped. Any other direction value leaves CanSwipe
		// open, so the timeout can still fail the round.
		if(StartedTricks && CanSwipe){
			
			if(direction == FingerGestures.SwipeDirection.Right){
				ActualSwipeDir = 1;
				CanSwipe = false;
				TrickSwipped();
			} else if(direction == FingerGestures.SwipeDirection.Left){
				ActualSwipeDir = 2;
				CanSwipe = false;
				TrickSwipped();
			} else if(direction == FingerGestures.SwipeDirection.Down){
				ActualSwipeDir = 3;
				CanSwipe = false;
				TrickSwipped();
			} else if(direction == FingerGestures.SwipeDirection.Up){
				ActualSwipeDir = 4;
				CanSwipe = false;
				TrickSwipped();
			}
			
		}
		
	}
	
	/// <summary>
	/// The drag handlers act only after SetUIBallStartPos has set TouchedUIBall.
	/// </summary>
	void FingerGestures_OnFingerDragBegin ( int fingerIndex  , Vector2 fingerPos , Vector2 startPos  )
	{
	
		if(TouchedUIBall){
			
			ThrowBallStart = GetWorldPositionOnPlane (fingerPos,0f);
			
		}
		
	}
	
	void FingerGestures_OnFingerDragMove ( int fingerIndex  , Vector2 fingerPos, Vector2 delta )
	{
		if(TouchedUIBall){
			
			// The drag's vertical delta feeds both the height and the depth, so an upward drag
			// throws the ball both up and away.
			BallMoveDelta = new Vector3(delta.x,delta.y,delta.y);
			ThrowBallStart = GetWorldPositionOnPlane (fingerPos,0f);
			
		}
		
	}
	
	/// <summary>
	/// Spawns the ball where the drag ended and clamps its velocity: x to the range -3..3, y and z
	/// taken as absolute values and capped at 3 and 10. A delta of (5, -8) gives (3, 3, 8).
	/// </summary>
	void FingerGestures_OnFingerDragEnd ( int fingerIndex  , Vector2 fingerPos )
	{
	
		if(TouchedUIBall){
			
			ThrowBallEnd = GetWorldPositionOnPlane (fingerPos,0f);
			Vector3 CurPos = ThrowBallEnd;
			
			print("CurPos: " + CurPos);
			
			// Keeps the spawn point from starting below y = 0.
			if(CurPos.y < 0.0f){
				
				CurPos.y = 0.0f;
				
			}
			
			print("CurPos After Reseting: " + CurPos);
			
			GameObject BallClone = Instantiate(BallToThrow, CurPos, BallToThrow.transform.rotation) as GameObject;
			
			if(BallMoveDelta.x > 3f){
				BallMoveDelta.x = 3f;
			}
			
			if(BallMoveDelta.x < -3f){
				BallMoveDelta.x = -3f;
			}
			
			if(BallMoveDelta.y > 3f){
				BallMoveDelta.y = 3f;
			}
			
			if(BallMoveDelta.y < 0f){
				BallMoveDelta.y = Mathf.Abs(BallMoveDelta.y);
				
				if(BallMoveDelta.y > 3f){
					BallMoveDelta.y = 3f;
				}
			}
			
			if(BallMoveDelta.z > 10f){
				BallMoveDelta.z = 10f;
			}
			
			if(BallMoveDelta.z < 0f){
				BallMoveDelta.z = Mathf.Abs(BallMoveDelta.z);
				
				if(BallMoveDelta.z > 10f){
					BallMoveDelta.z = 10f;
				}
			}
			
			print("BallMoveDelta: " + BallMoveDelta);
			
			BallClone.GetComponent<Rigidbody>().velocity = BallMoveDelta;
			
			TouchedUIBall = false;
			
			NGUITools.SetActive(BackMainButton, false);
			
			LookAround.enabled = true;
			// The dog has 20 s to reach the ball before Update makes it give up.
			FitchTimer = Time.time + 20f;
			NGUITools.SetActive(UIBall, false);
			aim.Disable();
			lookAt.Disable();
			LookAtUIBall = false;
			
			// The dog sets off 1 s after the throw, through GetBallNow.
			StartCoroutine(JustThrewBall(BallClone.transform));
			
		}
		
	}
	
	/// <summary>
	/// Countdown from "Ready?" to "1", with the pop pitch rising 0.2, 0.3, 0.4. StartNextTrick
	/// waits one more second and sets the pitch back to 1.
	/// </summary>
	IEnumerator PlayTricks () {
		
		MyTricksLabel.text = "Ready?";
		yield return new WaitForSeconds (1f);
		MyAudio.pitch = 0.2f;
		MyAudio.PlayOneShot(TicksStartingPopSound);
		
		MyTricksLabel.text = "3";
		yield return new WaitForSeconds (1f);
		MyAudio.pitch += 0.1f;
		MyAudio.PlayOneShot(TicksStartingPopSound);
		
		MyTricksLabel.text = "2";
		yield return new WaitForSeconds (1f);
		MyAudio.pitch += 0.1f;
		MyAudio.PlayOneShot(TicksStartingPopSound);
		
		MyTricksLabel.text = "1";

		StartCoroutine(StartNextTrick());
	}
	
	IEnumerator StartNextTrick () {
		
		yield return new WaitForSeconds (1f);
		
		NGUITools.SetActive(MyTricksArrow.gameObject, true);
		NGUITools.SetActive(TrickCloseButton, false);
		
		MyAudio.pitch = 1;
		
		TricksIndicator.color = Color.gray;
		// Range(0,16) on ints returns 0 to 15, and the four blocks of four give each direction an
		// equal chance.
		CurSwipeDir = UnityEngine.Random.Range(0,16);
		
		if(CurSwipeDir < 4){
			CurSwipeDir = 1;
		} else if (CurSwipeDir < 8){
			CurSwipeDir = 2;
		} else if (CurSwipeDir < 12){
			CurSwipeDir = 3;
		} else {
			CurSwipeDir = 4;
		}
		
		TricksArrowAnim.Play("ArrowPopAnimation");
		
		if(CurSwipeDir == 1){
			
			MyTricksLabel.text = "Swipe Right";
			MyTricksArrow.rotation = Quaternion.Euler (0f, 0f, 90f);
			MyTricksAnim.Play("SwipeRight");
			
			
		} else if (CurSwipeDir == 2){
			
			MyTricksLabel.text = "Swipe Left";
			MyTricksArrow.localRotation = Quaternion.Euler (0f, 0f, -90f);
			MyTricksAnim.Play("SwipeLeft");
			
			
		} else if (CurSwipeDir == 3){
			
			MyTricksLabel.text = "Swipe Down";
			MyTricksArrow.localRotation = Quaternion.Euler (0f, 0f, 0f);
			MyTricksAnim.Play("SwipeDown");
			
			
		} else if (CurSwipeDir == 4){
			
			MyTricksLabel.text = "Swipe Up";
			MyTricksArrow.localRotation = Quaternion.Euler (0f, 0f, 180f);
			MyTricksAnim.Play("SwipeUp");
			
		}
		
		// The player has 1.5 s from this point to swipe.
		TricksTimer = Time.time + 1.5f;
		
		CanSwipe = true;
		
		MyAudio.PlayOneShot(TricksArrowPopSound);
		
	}
	
	private void TrickSwipped () {
		
		// A swipe counts only if it matches the arrow and arrives before the deadline; anything
		// else fails the whole round.
		if(ActualSwipeDir == CurSwipeDir && TricksTimer >= Time.time){
			
			TricksIndicator.color = Color.green;
			
			MyAudio.PlayOneShot(TricksCorrectSwipeSound);
			
			SwipesCounter++;
			
			// Counts 1 to 5 show another arrow, and the sixth correct swipe wins the round.
			if(SwipesCounter < 6){
				
				StartCoroutine(StartNextTrick ());
				
			} else {
				
				MyTricksLabel.text = "Success!";
				CanSwipe = false;
				SwipesCounter = 0;
				TricksTimer = Time.time + 1.5f;
				NGUITools.SetActive(BackMainButton, true);
				NGUITools.SetActive(MyTricksArrow.gameObject, false);
				NGUITools.SetActive(MyTricksLabel.gameObject, false);
				NGUITools.SetActive(TrickCloseButton, true);
				StartCoroutine(PlayWinningTrick());
				
				
			}
			
		} else {
			TrickFailed ();
		}
		
	}
	
	IEnumerator PlayWinningTrick () {
		
		NGUITools.SetActive(TricksStartButton, true);
		StartedTricks = false;
		
		// Each won round adds 0.5, so two wins fill the tricks bar and the second one also adds
		// level progress.
		TricksProgress += 0.5f;
		
		MyAudio.PlayOneShot(ProgressIncreaseSound);
		
		if(TricksProgress >= 1.0f){
			
			DogLevelFloat += 0.1f;
			MyAudio.PlayOneShot(LevelFloatIncreaseSound);
			if(DogLevelFloat >= 1.0f){
				
				MyAudio.PlayOneShot(LevelIntIncreaseSound);
				
				//Increase Dog Level Int
				DogLevelInt++;
				PlayerPrefs.SetInt("DogLevelInt", DogLevelInt);
				DogLevelUI.text = "" + DogLevelInt;
				DogLevelFloat = 1.0f - DogLevelFloat;
				
				StartCoroutine(PlayLevelIncrease());
				
			}
			DogLevelProgress.fillAmount = DogLevelFloat;
			PlayerPrefs.SetFloat("DogLevelProgress", DogLevelFloat);
			LevelIncreaseParticles.Emit();
			
			NGUITools.SetActive(TricksPanel,false);
			BackToMain();
			
		}
		
		TricksProgressBar.value = TricksProgress;
		PlayerPrefs.SetFloat("TricksProgress", TricksProgress);
		
		//Yeah I won, show some animations
		int RandomAnim = UnityEngine.Random.Range(0,30);
		
		// Range(0,30) gives 0 to 29. Each block of four picks one celebration clip, and "dance"
		// takes the last six values.
		if(RandomAnim < 4){
			
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.Play("chasingtail");
			yield return new WaitForSeconds (MyAnim["chasingtail"].length*2);
			
			
		} else if (RandomAnim < 8){
			
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.Play("excited");
			yield return new WaitForSeconds (MyAnim["excited"].length*2);
			
		} else if (RandomAnim < 12){
			
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.Play("stalking");
			yield return new WaitForSeconds (MyAnim["stalking"].length*1);
			
		} else if (RandomAnim < 16){
			
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.Play("nesting");
			yield return new WaitForSeconds (MyAnim["nesting"].length*1);
			
		} else if (RandomAnim < 20){
			
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.Play("clap");
			yield return new WaitForSeconds (MyAnim["clap"].length*2);
			
		} else if (RandomAnim < 24){
			
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.Play("wave");
			yield return new WaitForSeconds (MyAnim["wave"].length*2);

		} else {
			
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.Play("dance");
			yield return new WaitForSeconds (MyAnim["dance"].length*1);
			
		}
		
	}
	
	/// <summary>
	/// PlayingLevelIncrease is part of the idle check, so idle behaviours and touch reactions wait
	/// until the dance ends.
	/// </summary>
	IEnumerator PlayLevelIncrease () {
		
		MyAnim.wrapMode = WrapMode.Once;
		MyAnim.Play("dance");
		PlayingLevelIncrease = true;
		yield return new WaitForSeconds (MyAnim["dance"].length);
		PlayingLevelIncrease = false;
		MyAnim.wrapMode = WrapMode.Loop;
		MyAnim.Play("idle");
		
	}
	
	/// <summary>
	/// Ends the round and restores the start, back and close buttons so the player can retry or
	/// leave.
	/// </summary>
	private void TrickFailed () {
		
		TricksIndicator.color = Color.red;
		
		MyAudio.PlayOneShot(WrongActionSound);
		
		MyTricksLabel.text = "Failed!";
		
		CanSwipe = false;
		
		StartedTricks = false;
		NGUITools.SetActive(TricksStartButton, true);
		NGUITools.SetActive(BackMainButton, true);
		
		NGUITools.SetActive(MyTricksArrow.gameObject, false);
		NGUITools.SetActive(MyTricksLabel.gameObject, false);
		NGUITools.SetActive(TrickCloseButton, true);
	}

	public void OpenDogHousePanel(){
		
		NGUITools.SetActive(MyHousePanel,true);
		
		//Tutorial
		if(!PlayerPrefs.HasKey("TutorialHandMyHouse")){
			
			PlayerPrefs.SetInt("TutorialHandMyHouse", 0);
			
			NGUITools.SetActive(TutorialHandMyHouse,false);
			
		}

	}
	
	public void CloseDogHousePanel(){
		NGUITools.SetActive(MyHousePanel,false);
	}
	
	/// <summary>
	/// House N needs level 10N-10, through real levels or a bought skip. Owned houses load.
	/// Unlocked but unbought houses open the upgrade panel. One tier short, with house N-1 owned,
	/// offers a skip for 100N diamonds. For N=3 at level 15 owning house 2, the skip costs 300; at
	/// level 22 the upgrade panel opens.
	/// </summary>
	public void LoadCurHouse (GameObject CurHouseNum) {
		
		print("DogLevel: " + DogLevelInt + "  SkipDogLevel: " + SkipDogLevel + "  CurOwnedHouse: " + CurOwnedHouse);
		
		// The button object's name must be the house number.
		CurHouse = Int32.Parse(CurHouseNum.name);
		
		if(DogLevelInt >= (CurHouse*10)-10 || SkipDogLevel >= (CurHouse*10)-10){
			
			if(CurOwnedHouse >= CurHouse){
				
				CurChoosenHouse = CurHouse;
				PlayerPrefs.SetInt("CurChoosenHouse", CurChoosenHouse);
				StartCoroutine(DogHouseShowLoading());
				
			} else {
				
				//Unlock or Purchase new house panel
				if(SkipDogLevel < (CurHouse*10)-10){
					
					// The upgrade panel shows only when no bought skip covers this house.
					NGUITools.SetActive(UnlockHouseUpgradepanel,true);
					CloseDogHousePanel();
					
				}
			}
			
		} else if ((DogLevelInt >= (CurHouse*10)-20 && CurOwnedHouse >= CurHouse-1) || (SkipDogLevel >= (CurHouse*10)-20 && CurOwnedHouse >= CurHouse-1)){
			
			CloseDogHousePanel();
			
			SkipDogLevelAmount = CurHouse*100;
			
			SkipDogLevelAmountLabel.text = "" + SkipDogLevelAmount;
			
			OpenSkipDogLevelPanel();
			
		}
	}
	
	IEnumerator DogHouseShowLoading () {
		
		NGUITools.SetActive(LoadingGO,true);
		LoadingLabel.text = "Home sweet home!";
		yield return new WaitForSeconds (0.5f); 
		Application.LoadLevel("DogHouse");
	}
	
	public void CloseHouseUpgradePanel () {
		NGUITools.SetActive(UnlockHouseUpgradepanel,false);
	}
	
	public void OpenUpgradeHousePanel () {
		NGUITools.SetActive(UnlockHouseUpgradepanel,true);
	}
	
	public void CloseUpdateHousePanel () {
		NGUITools.SetActive(UnlockHouseUpgradepanel,false);
	}
	
	public void PurchaseCurHouse (GameObject CurHouseNum) {
		
		print("DogLevel: " + DogLevelInt + "  SkipDogLevel: " + SkipDogLevel + "  CurOwnedHouse: " + CurOwnedHouse);
		
		CurHouse = Int32.Parse(CurHouseNum.name);
		
		// The price is 300 per house number; house 4 costs 1200 diamonds.
		PurchaseHouseAmount = (CurHouse*2)*100 + (100*CurHouse);
		
		PurchaseHouseAmountLabel.text = "" + PurchaseHouseAmount;
		
		if(MyDiamonds >= PurchaseHouseAmount){
			
			MyDiamonds -= PurchaseHouseAmount;
			PlayerPrefs.SetInt("MyDiamonds", MyDiamonds);
			HeaderDiamondsLabel.text = "" + MyDiamonds;
			PurchaseDiamondsLabel.text = "" + MyDiamonds;
			
			// Ownership is set to this house number, and CheckOwnedHouses then marks every tier
			// below it as owned.
			CurOwnedHouse = CurHouse;
			PlayerPrefs.SetInt("CurOwnedHouse", CurOwnedHouse);
			
			MyAudio.PlayOneShot(PurchaseCompleteSound);
			
			print("DogLevel: " + DogLevelInt + "  SkipDogLevel: " + SkipDogLevel + "  CurOwnedHouse: " + CurOwnedHouse);
			
			CheckOwnedHouses ();
			
		} else {
			
			//Not enough Diamonds to unlock house, get diamonds panel!
			NGUITools.SetActive(NotEnoughDiamondsPanel, true);
			CloseUpdateHousePanel();
		}
		
	}
	
	public void PurchaseSkipDogLevel () {
		
		print("DogLevel: " + DogLevelInt + "  SkipDogLevel: " + SkipDogLevel + "  CurOwnedHouse: " + CurOwnedHouse);
		
		print("SkipDogLevelAmount: " + SkipDogLevelAmount);
		
		if(MyDiamonds >= SkipDogLevelAmount){
			
			MyDiamonds -= SkipDogLevelAmount;
			PlayerPrefs.SetInt("MyDiamonds", MyDiamonds);
			HeaderDiamondsLabel.text = "" + MyDiamonds;
			PurchaseDiamondsLabel.text = "" + MyDiamonds;
			
			// Uses CurHouse from the last LoadCurHouse call. For house 3 this stores 20, which
			// exactly meets that house's unlock threshold.
			SkipDogLevel = (CurHouse -1)*10;
			PlayerPrefs.SetInt("SkipDogLevel", SkipDogLevel);
			
			MyAudio.PlayOneShot(PurchaseCompleteSound);
			
			print("DogLevel: " + DogLevelInt + "  SkipDogLevel: " + SkipDogLevel + "  CurOwnedHouse: " + CurOwnedHouse);
			
			CloseSkipDogLevelPanel();
			
			CheckOwnedHouses ();
			
			OpenDogHousePanel ();
			
		} else {
			
			//Not enough Diamonds to unlock house, get diamonds panel!
			NGUITools.SetActive(NotEnoughDiamondsPanel, true);
			CloseSkipDogLevelPanel();
		}
		
	}
	
	public void CloseNotEnoughDiamondsPanel () {
		
		NGUITools.SetActive(NotEnoughDiamondsPanel,false);
		
	}
	
	public void OpenNotEnoughDiamondsPanel () {
		
		NGUITools.SetActive(NotEnoughDiamondsPanel,true);
		
	}
	
	public void OpenSkipDogLevelPanel () {

		NGUITools.SetActive(SkipDogLevelPanel,true);

	}
	
	public void CloseSkipDogLevelPanel () {

		NGUITools.SetActive(SkipDogLevelPanel,false);

	}
	
	public void PlayGames () {
		
		NGUITools.SetActive(GamesPanel,true);
		
		//Tutorial
		if(!PlayerPrefs.HasKey("TutorialHandGames")){
			
			PlayerPrefs.SetInt("TutorialHandGames", 0);
			
			NGUITools.SetActive(TutorialHandGames,false);
			
		}
		
	}
	
	public void ClosePlayGamesPanel () {
		
		NGUITools.SetActive(GamesPanel,false);
		
	}
	
	public void BackToMain () {
		
		// During a walk, this ends it early: the dog heads home and the camera to the last point.
		// WalkingTheDogComplete stays false, so no progress is given. During the return leg
		// nothing happens; otherwise the activity buttons and panels are reset.
		if(WalkingTheDog == true){
			
			NGUITools.SetActive(BackMainButton, false);
			
			MyNavMesh.destination = StartPos.position;
			MyNavMesh.stoppingDistance = 0;
			
			CameraNavMesh.destination = WalkTheDogTrail01[WalkTheDogTrail01.Length-1].position;
			CameraNavMesh.stoppingDistance = 0;
			
			WalkingTheDog = false;
			EndWalkingTheDog = true;
			
			// The walk index steps back one point but never below 0.
			CurWalkTheDogPosNumber--;
			
			if(CurWalkTheDogPosNumber < 0){
				CurWalkTheDogPosNumber = 0;
			}
			
			
		} else if (EndWalkingTheDog == false) {
			
			for (int i = 0 ; i < ActivityButtons.Length; i++){
				
				NGUITools.SetActive(ActivityButtons[i],true);
				
			}
			
			NGUITools.SetActive(BackMainButton, false);
			
			NGUITools.SetActive(FoodPanel, false);
			NGUITools.SetActive(TricksPanel,false);
			NGUITools.SetActive(UIBall, false);
			StartedTricks = false;
		}
		
	}
	
	public void AddDiamonds () {
		
		NGUITools.SetActive(PurchaseDiamondPanel, true);
	
	}
	
	public void CLoseAddDiamondsPanel () {
		
		NGUITools.SetActive(PurchaseDiamondPanel, false);
		CloseNotEnoughDiamondsPanel();
	
	}
	
	public void OpenAddDiamondsPanel () {
		
		NGUITools.SetActive(PurchaseDiamondPanel, true);
		NGUITools.SetActive(NotEnoughDiamondsPanel, false);
		
	}
	
	private void GoEat () {
		
		MyNavMesh.destination = EatingPos.position;
		MyNavMesh.Resume();
		MyAnim.wrapMode = WrapMode.Loop;
		MyAnim.CrossFade("walk", crossFade);
		MyNavMesh.speed = 3;
		
	}
	
	
	/// <summary>
	/// Range with an int maximum excludes that maximum, so every toilet index is possible.
	/// </summary>
	private void GoToToilet () {
		
		//Get Random toilet position
		int CurToilet = UnityEngine.Random.Range(0,ToiletPos.Length);
		PickedToiletPos = ToiletPos[CurToilet];
		
		MyNavMesh.destination = ToiletPos[CurToilet].position;
		MyNavMesh.Resume();
		MyAnim.wrapMode = WrapMode.Loop;
		MyAnim.CrossFade("walk", crossFade);
		MyNavMesh.speed = 3;
		
	}

	
	IEnumerator StartEating () {
		
		StartCoroutine(MakeEatingSound());
		
		MyAnim.wrapMode = WrapMode.Loop;
		MyAnim.CrossFade("eatingdrinking", crossFade);
		
		// Eating lasts three clip lengths, matching the three bite sounds in MakeEatingSound.
		yield return new WaitForSeconds (MyAnim["eatingdrinking"].length*3);
		
		StartEatingNow = false;
		DoneEating = true;
		
		MyNavMesh.destination = StartPos.position;
		MyNavMesh.Resume();
		
		MyAnim.wrapMode = WrapMode.Loop;
		MyAnim.CrossFade("walk", crossFade);
		MyNavMesh.speed = 3;
		
	}
	
	/// <summary>
	/// Bite sounds play at 0, 1 and 2 clip lengths into the meal.
	/// </summary>
	IEnumerator MakeEatingSound () {
		
		MyAudio.PlayOneShot(PuppyEatSound);
		
		yield return new WaitForSeconds (MyAnim["eatingdrinking"].length*1);
		
		MyAudio.PlayOneShot(PuppyEatSound);
		
		yield return new WaitForSeconds (MyAnim["eatingdrinking"].length*1);
		
		MyAudio.PlayOneShot(PuppyEatSound);
		
	}
	
	IEnumerator StartUsingToilet () {
		
		MyAnim.wrapMode = WrapMode.Once;
		
		// 0 to 4 plays peeing and 5 to 9 plays pooping, an even split.
		int RandAnim = UnityEngine.Random.Range(0,10);
		
		if(RandAnim < 5){
			MyAnim.CrossFade("peeing", crossFade);
			yield return new WaitForSeconds (MyAnim["peeing"].length);
		} else {
			MyAnim.CrossFade("pooping", crossFade);
			yield return new WaitForSeconds (MyAnim["pooping"].length);
		}
		
		StartUsingToiletNow = false;
		DoneUsingToilet = true;
		
		MyNavMesh.destination = StartPos.position;
		MyNavMesh.Resume();
		
		MyAnim.wrapMode = WrapMode.Loop;
		MyAnim.CrossFade("walk", crossFade);
		MyNavMesh.speed = 3;
		
	}
	
	
	
	/// <summary>
	/// The long flag test here also appears in Update, Bark, LayDown, Sniffing and
	/// FingerGestures_OnFingerDown, and means the dog is idle. A new activity flag has to be added
	/// to every copy. Range(0,15) picks bark for 0-3, lay down for 4-7, sniffing for 8-11 and idle
	/// for 12-14.
	/// </summary>
	private void ChangeAnimWhileWaiting () {
		
		if(GetBall == false && HasBall == false && WaitToGiveBall == false && HeadGrab == false && RightHandGrab == false && LeftHandGrab == false && Eating == false && UsingToilet == false && StartEatingNow == false && StartUsingToiletNow == false && DoneEating == false && DoneUsingToilet == false && StartedTricks == false && CantGetBall == false && PlayingLevelIncrease == false && EndWalkingTheDog == false && WalkingTheDog == false){
			
			int CurAnim = UnityEngine.Random.Range(0,15);
			
			if(CurAnim < 4){
				StartCoroutine( Bark ());
			} else if (CurAnim < 8){
				StartCoroutine(LayDown());
			} else if (CurAnim < 12){	
				StartCoroutine(Sniffing ());
			} else {
				Idling ();
			}
			
		} else {
			
			//Walking after ball
			print("GetBall: " + GetBall + "  HasBall: " + HasBall + " WaitToGiveBall: " + WaitToGiveBall + "  HeadGrab: " + HeadGrab + "  RightHandGrab: " + RightHandGrab + "  LeftHandGrab: " + LeftHandGrab + "  WalkingTheDog: " + WalkingTheDog + "  EndWalkingTheDog: " + EndWalkingTheDog);
		}
		
		
	}
	
	IEnumerator Bark () {
		
		MyAnim.wrapMode = WrapMode.Once;
		MyAnim["barking"].speed = 2.5f;
		MyAnim.CrossFade("barking", crossFade);
		MyAudio.PlayOneShot(BarkingSound);
		
		yield return new WaitForSeconds (MyAnim["barking"].length*1);
		// Checked again after the clip because an activity may have started during the bark; only
		// an idle dog goes back to the idle loop.
		if(GetBall == false && HasBall == false && WaitToGiveBall == false && HeadGrab == false && RightHandGrab == false && LeftHandGrab == false && Eating == false && UsingToilet == false && StartEatingNow == false && StartUsingToiletNow == false && DoneEating == false && DoneUsingToilet == false && StartedTricks == false && CantGetBall == false && PlayingLevelIncrease == false && EndWalkingTheDog == false && WalkingTheDog == false){
			
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.CrossFade("idle", crossFade);
			
		}
		
	}
	
	IEnumerator LayDown () {
		
		MyAnim.wrapMode = WrapMode.Once;
		MyAnim.CrossFade("laydown", crossFade);
		
		yield return new WaitForSeconds (MyAnim["laydown"].length);
		
		// Stays lying down in the loop clip if nothing else began meanwhile.
		if(GetBall == false && HasBall == false && WaitToGiveBall == false && HeadGrab == false && RightHandGrab == false && LeftHandGrab == false && Eating == false && UsingToilet == false && StartEatingNow == false && StartUsingToiletNow == false && DoneEating == false && DoneUsingToilet == false && StartedTricks == false && CantGetBall == false && PlayingLevelIncrease == false && EndWalkingTheDog == false && WalkingTheDog == false){
			
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.CrossFade("laydownidle", crossFade);
			
		}
		
	}
	
	private void Idling () {
		
		MyAnim.wrapMode = WrapMode.Loop;
		MyAnim.CrossFade("idle", crossFade);
		
	}
	
	IEnumerator Sniffing () {
		
		MyAnim.wrapMode = WrapMode.Loop;
		MyAnim.CrossFade("sniffing", crossFade);
		
		
		yield return new WaitForSeconds (MyAnim["sniffing"].length*2);
		
		if(GetBall == false && HasBall == false && WaitToGiveBall == false && HeadGrab == false && RightHandGrab == false && LeftHandGrab == false && Eating == false && UsingToilet == false && StartEatingNow == false && StartUsingToiletNow == false && DoneEating == false && DoneUsingToilet == false && StartedTricks == false && CantGetBall == false && PlayingLevelIncrease == false && EndWalkingTheDog == false && WalkingTheDog == false){
			
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.CrossFade("idle", crossFade);
			
		}
		
	}
	
	/// <summary>
	/// Only reacts while the dog is idle. A 100-unit ray against MyLayerMask that hits a collider
	/// tagged head, right paw or left paw starts that reaction; any other hit is ignored.
	/// </summary>
	void FingerGestures_OnFingerDown( int fingerIndex, Vector2 fingerPos ) {
		
		//Touch Position
		CurTouchPos = fingerPos;
		
		if(GetBall == false && HasBall == false && WaitToGiveBall == false && HeadGrab == false && RightHandGrab == false && LeftHandGrab == false && Eating == false && UsingToilet == false && StartEatingNow == false && StartUsingToiletNow == false && DoneEating == false && DoneUsingToilet == false && StartedTricks == false && CantGetBall == false && PlayingLevelIncrease == false && EndWalkingTheDog == false && WalkingTheDog == false){
			
			Ray CurPlatFormPlane = Camera.main.ScreenPointToRay(fingerPos);
			
			float distance = 100;
			
			RaycastHit hit;
			
			if (Physics.Raycast(CurPlatFormPlane, out hit, distance, MyLayerMask)){
				
				print("hitting: " + hit.collider.gameObject.name);
				
				if(hit.collider.gameObject.tag == "DogHead" || hit.collider.gameObject.tag == "DogRightHand" || hit.collider.gameObject.tag == "DogLeftHand"){
					
					if(hit.collider.gameObject.tag == "DogRightHand"){
						
						RightHandGrab = true;
						
					}
					
					if(hit.collider.gameObject.tag == "DogLeftHand"){
						
						LeftHandGrab = true;
						
					}
					
					if(hit.collider.gameObject.tag == "DogHead"){
						
						HeadGrab = true;
						
					}
					
					
					Vector3 GetWorldPosition = GetWorldPositionOnPlane(fingerPos, 0f);
					// The grab point's depth is fixed at -0.46 whatever plane point the touch
					// produced.
					GetWorldPosition.z = -0.46f;
					
					CurGrabPos = GetWorldPosition;
					
					CurGrabObj = hit.collider.transform;
					
					print("fingerPos: " + GetWorldPosition);
					
				}
				
			}
			
		}
		
	}
	
	/// <summary>
	/// Sets TouchedUIBall, which the drag handlers require before they track or throw the ball.
	/// </summary>
	public void SetUIBallStartPos ( ) {
		
		TouchedUIBall = true;
	}
	
	/// <summary>
	/// Lifting any finger ends all three touch reactions at once and cuts the panting or bite
	/// sound.
	/// </summary>
	void FingerGestures_OnFingerUp( int fingerIndex, Vector2 fingerPos, float timeHeldDown ) {
		
		//Stop Grabbing hear
		if(HeadGrab == true || RightHandGrab == true || LeftHandGrab == true){
			
			HeadGrab = false;
			RightHandGrab = false;
			LeftHandGrab = false;
			
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.CrossFade("idle", crossFade);
			MyAudio.Stop();
			
		}
		
		// Get the finger associated with this event:
		FingerGestures.Finger finger = FingerGestures.GetFinger( fingerIndex );
		
		// Display some debug information:
		Debug.Log(  "Finger was lifted up at " + finger.Position +
		          " and moved " + finger.DistanceFromStart.ToString("N0") +
		          " pixels from its initial position at " + finger.StartPosition );
		
	}
	
	/// <summary>
	/// Throw driven by the dragged UI ball's momentum. Each axis is clamped to -2..2 and then
	/// scaled by 20, with y also used as depth. A momentum of (3, -1) becomes (2, -1) and a
	/// velocity of (40, -20, -20).
	/// </summary>
	public void ThrowBall () {
		
		NGUITools.SetActive(BackMainButton, false);
		
		LookAround.enabled = true;
		FitchTimer = Time.time + 20f;
		
		BallVel = MyDraggedBall.mMomentum;
		
		if(BallVel.y > 2f){
			BallVel.y = 2f;
		}
		
		if(BallVel.x > 2f){
			BallVel.x = 2f;
		}
		
		if(BallVel.y < -2f){
			BallVel.y = -2f;
		}
		
		if(BallVel.x < -2f){
			BallVel.x = -2f;
		}
		
		// The spawn point is the last touch projected onto the plane at depth CurTouchPosAdjuster.
		Vector3 CurPos = GetWorldPositionOnPlane(CurTouchPos,CurTouchPosAdjuster);
		
		if(CurPos.y < 0.0f){
			CurPos.y = 0.0f;
		}
		
		print("BallVel: " + BallVel + "   CurPos: " + CurPos);
		
		GameObject BallClone = Instantiate(BallToThrow, CurPos, BallToThrow.transform.rotation) as GameObject;
		BallClone.GetComponent<Rigidbody>().velocity = new Vector3(BallVel.x*20, BallVel.y*20, BallVel.y*20);
		NGUITools.SetActive(UIBall, false);
		aim.Disable();
		lookAt.Disable();
		LookAtUIBall = false;
		
		StartCoroutine(JustThrewBall(BallClone.transform));
		
	}
	
	/// <summary>
	/// The 1-second delay lets the ball fly before the dog starts chasing it.
	/// </summary>
	IEnumerator JustThrewBall ( Transform BallClone ) {
		
		yield return new WaitForSeconds (1f);
		
		GetBallNow(BallClone);
	}

	
	/// <summary>
	/// Lets the dog follow the UI ball before the throw; the throw methods turn this off again.
	/// </summary>
	public void EnableKI () {
		
		aim.enabled = true;
		lookAt.enabled = true;
		LookAtUIBall = true;
		
	}
	
	/// <summary>
	/// Hides the thrown ball and, after 1 s, gives back a fresh UI ball at its start position for
	/// another throw.
	/// </summary>
	IEnumerator PutBallBack () {
		
		Ball.gameObject.SetActive(false);
		
		yield return new WaitForSeconds (1f);
		
		BallInMouth.SetActive(false);
		NGUITools.SetActive(UIBall, true);
		MyDraggedBall.PutTargetToStartPos();
		UIBall.transform.localPosition = new Vector3 (-448f,-80f,0f);
		LookAround.enabled = false;
		
		WaitToGiveBall = false;
		
		NGUITools.SetActive(BackMainButton, true);
		
	}
	
	IEnumerator WaitToAlighnWithStartPos () {
		
		yield return new WaitForSeconds (1f);
		
		WaitToGiveBall = false;
		
	}
	
	/// <summary>
	/// The newly thrown ball becomes the target. A stopping distance of 0.2 keeps the agent from
	/// pushing into it, and GrabBall later sets it back to 0.
	/// </summary>
	public void GetBallNow ( Transform CurBall ) {
		
		Ball = CurBall;
		GetBall = true;
		
		MyNavMesh.destination = Ball.position;
		MyNavMesh.Resume();
		MyAnim.wrapMode = WrapMode.Loop;
		MyAnim.CrossFade("run", crossFade);
		MyNavMesh.speed = 10;
		MyNavMesh.stoppingDistance = 0.2f;
	}
	
	IEnumerator GrabBall () {
		
		MyAnim.wrapMode = WrapMode.Once;
		MyAnim.CrossFade("pickup", crossFade);
		// 0.09 s into the pickup clip, the thrown ball is hidden and the mouth ball shown; after
		// the rest of the clip the dog heads home.
		yield return new WaitForSeconds (0.09f);
		
		aim.Disable();
		lookAt.Disable();
		BallInMouth.SetActive(true);
		Ball.gameObject.SetActive(false);
		
		HasBall = true;
		GrabbingBall = false;
		
		// The two waits add up to one pickup clip length.
		yield return new WaitForSeconds (MyAnim["pickup"].length - 0.09f);
		
		if(HasBall == true){
			MyNavMesh.destination = StartPos.position;
			MyNavMesh.Resume();
			MyAnim.wrapMode = WrapMode.Loop;
			
			float DistanceFromBall = Vector3.Distance(MyTrans.position, StartPos.position);
			if(DistanceFromBall > 5.0f){
				MyAnim.CrossFade("run", crossFade);
				MyNavMesh.speed = 10;
			} else if(DistanceFromBall > 1.0f){
				MyAnim.CrossFade("walk", crossFade);
				MyNavMesh.speed = 3;
			} else {
				MyAnim.CrossFade("idle", crossFade);
			}		
			
			MyNavMesh.stoppingDistance = 0;
		}
		
	}
	
	/// <summary>
	/// Projects a screen point onto the plane z = const facing the camera axis. The point at the
	/// computed distance is returned whatever Raycast reports; for a ray parallel to the plane
	/// Unity sets the distance to 0, which gives the ray origin.
	/// </summary>
	public Vector3 GetWorldPositionOnPlane(Vector3 screenPosition, float z)
	{
		Ray ray = Camera.main.ScreenPointToRay(screenPosition);
		Plane xyPlane = new Plane(Vector3.forward, new Vector3(0, 0, z));
		float distance;
		xyPlane.Raycast(ray, out distance);
		return ray.GetPoint(distance);
	}
	
	/// <summary>
	/// Loads each activity's progress into its field and bar, using 0 for keys not saved yet.
	/// </summary>
	private void GetCurrentProgress () {
		
		if(PlayerPrefs.HasKey("EatingProgress")){
			EatingProgress = PlayerPrefs.GetFloat("EatingProgress");
			EatingProgressBar.value = EatingProgress;
		} else {
			EatingProgress = 0;
			EatingProgressBar.value = EatingProgress;
		}
		
		if(PlayerPrefs.HasKey("ToiletProgress")){
			ToiletProgress = PlayerPrefs.GetFloat("ToiletProgress");
			ToiletProgressBar.value = ToiletProgress;
		} else {
			ToiletProgress = 0;
			ToiletProgressBar.value = ToiletProgress;
		}
		
		if(PlayerPrefs.HasKey("TricksProgress")){
			TricksProgress = PlayerPrefs.GetFloat("TricksProgress");
			TricksProgressBar.value = TricksProgress;
		} else {
			TricksProgress = 0;
			TricksProgressBar.value = TricksProgress;
		}
		
		if(PlayerPrefs.HasKey("FitchProgress")){
			FitchProgress = PlayerPrefs.GetFloat("FitchProgress");
			FitchProgressBar.value = FitchProgress;
		} else {
			FitchProgress = 0;
			FitchProgressBar.value = FitchProgress;
		}
		
		if(PlayerPrefs.HasKey("WalkProgress")){
			WalkProgress = PlayerPrefs.GetFloat("WalkProgress");
			WalkProgressBar.value = WalkProgress;
		} else {
			WalkProgress = 0;
			WalkProgressBar.value = WalkProgress;
		}
		
	}
	
	/// <summary>
	/// Clears every activity and saves the current time as the new decay timestamp.
	/// </summary>
	private void ResetProgress () {
		
		EatingProgress = 0;
		EatingProgressBar.value = EatingProgress;
		PlayerPrefs.SetFloat("EatingProgress", EatingProgress);
		
		ToiletProgress = 0;
		ToiletProgressBar.value = ToiletProgress;
		PlayerPrefs.SetFloat("ToiletProgress", ToiletProgress);
		
		
		TricksProgress = 0;
		TricksProgressBar.value = TricksProgress;
		PlayerPrefs.SetFloat("TricksProgress", TricksProgress);
		
		FitchProgress = 0;
		FitchProgressBar.value = FitchProgress;
		PlayerPrefs.SetFloat("FitchProgress", FitchProgress);
		
		WalkProgress = 0;
		WalkProgressBar.value = WalkProgress;
		PlayerPrefs.SetFloat("WalkProgress", WalkProgress);
		
		LastTodayMinute = TodayMinute;
		PlayerPrefs.SetInt("LastTodayMinute", LastTodayMinute);
		
		LastTodayHour = TodayHour;
		PlayerPrefs.SetInt("LastTodayHour", LastTodayHour);
		
		LastTodayDay = TodayDay;
		PlayerPrefs.SetInt("LastTodayDay", LastTodayDay);
		
		LastTodayMonth = TodayMonth;
		PlayerPrefs.SetInt("LastTodayMonth", LastTodayMonth);
		
		LastTodayYear = TodayYear;
		PlayerPrefs.SetInt("LastTodayYear", LastTodayYear);
	}
	
	private void SetHalfProgress () {
		
		GetCurrentProgress ();
		
		// Only lowers values: 0.75 becomes 0.5, while 0.3 stays 0.3. Set75Progress applies the
		// same rule at 0.75.
		if(EatingProgress >= 0.5){
			EatingProgress = 0.5f;
			EatingProgressBar.value = EatingProgress;
			PlayerPrefs.SetFloat("EatingProgress", EatingProgress);
		}
		
		if(ToiletProgress >= 0.5){
			ToiletProgress = 0.5f;
			ToiletProgressBar.value = ToiletProgress;
			PlayerPrefs.SetFloat("ToiletProgress", ToiletProgress);
		}
		
		if(TricksProgress >= 0.5){
			TricksProgress = 0.5f;
			TricksProgressBar.value = TricksProgress;
			PlayerPrefs.SetFloat("TricksProgress", TricksProgress);
		}
		
		if(FitchProgress >= 0.5){
			FitchProgress = 0.5f;
			FitchProgressBar.value = FitchProgress;
			PlayerPrefs.SetFloat("FitchProgress", FitchProgress);
		}
		
		if(WalkProgress >= 0.5){
			WalkProgress = 0.5f;
			WalkProgressBar.value = WalkProgress;
			PlayerPrefs.SetFloat("WalkProgress", WalkProgress);
		}
		
		LastTodayMinute = TodayMinute;
		PlayerPrefs.SetInt("LastTodayMinute", LastTodayMinute);
		
		LastTodayHour = TodayHour;
		PlayerPrefs.SetInt("LastTodayHour", LastTodayHour);
		
		LastTodayDay = TodayDay;
		PlayerPrefs.SetInt("LastTodayDay", LastTodayDay);
		
		LastTodayMonth = TodayMonth;
		PlayerPrefs.SetInt("LastTodayMonth", LastTodayMonth);
		
		LastTodayYear = TodayYear;
		PlayerPrefs.SetInt("LastTodayYear", LastTodayYear);
	}
	
	private void Set75Progress () {
		
		GetCurrentProgress ();
		
		if(EatingProgress >= 0.75){
			EatingProgress = 0.75f;
			EatingProgressBar.value = EatingProgress;
			PlayerPrefs.SetFloat("EatingProgress", EatingProgress);
		}
		
		if(ToiletProgress >= 0.75){
			ToiletProgress = 0.75f;
			ToiletProgressBar.value = ToiletProgress;
			PlayerPrefs.SetFloat("ToiletProgress", ToiletProgress);
		}
		
		if(TricksProgress >= 0.75){
			TricksProgress = 0.75f;
			TricksProgressBar.value = TricksProgress;
			PlayerPrefs.SetFloat("TricksProgress", TricksProgress);
		}
		
		if(FitchProgress >= 0.75){
			FitchProgress = 0.75f;
			FitchProgressBar.value = FitchProgress;
			PlayerPrefs.SetFloat("FitchProgress", FitchProgress);
		}
		
		if(WalkProgress >= 0.75){
			WalkProgress = 0.75f;
			WalkProgressBar.value = WalkProgress;
			PlayerPrefs.SetFloat("WalkProgress", WalkProgress);
		}
		
		LastTodayMinute = TodayMinute;
		PlayerPrefs.SetInt("LastTodayMinute", LastTodayMinute);
		
		LastTodayHour = TodayHour;
		PlayerPrefs.SetInt("LastTodayHour", LastTodayHour);
		
		LastTodayDay = TodayDay;
		PlayerPrefs.SetInt("LastTodayDay", LastTodayDay);
		
		LastTodayMonth = TodayMonth;
		PlayerPrefs.SetInt("LastTodayMonth", LastTodayMonth);
		
		LastTodayYear = TodayYear;
		PlayerPrefs.SetInt("LastTodayYear", LastTodayYear);
		
	}
	
	/// <summary>
	/// Any part of the timestamp that is missing is filled from the current clock and saved.
	/// </summary>
	private void GetSavedTimes () {
		
		if(PlayerPrefs.HasKey("LastTodayMinute")){
			LastTodayMinute = PlayerPrefs.GetInt("LastTodayMinute");
		} else {
			LastTodayMinute = System.DateTime.Now.Minute;
			PlayerPrefs.SetInt("LastTodayMinute", LastTodayMinute);
		}
		
		if(PlayerPrefs.HasKey("LastTodayHour")){
			LastTodayHour = PlayerPrefs.GetInt("LastTodayHour");
		} else {
			LastTodayHour = System.DateTime.Now.Hour;
			PlayerPrefs.SetInt("LastTodayHour", LastTodayHour);
		}
		
		if(PlayerPrefs.HasKey("LastTodayDay")){
			LastTodayDay = PlayerPrefs.GetInt("LastTodayDay");
		} else {
			LastTodayDay = System.DateTime.Now.Day;
			PlayerPrefs.SetInt("LastTodayDay", LastTodayDay);
		}
		
		if(PlayerPrefs.HasKey("LastTodayMonth")){
			LastTodayMonth = PlayerPrefs.GetInt("LastTodayMonth");
		} else {
			LastTodayMonth = System.DateTime.Now.Month;
			PlayerPrefs.SetInt("LastTodayMonth", LastTodayMonth);
		}
		
		if(PlayerPrefs.HasKey("LastTodayYear")){
			LastTodayYear = PlayerPrefs.GetInt("LastTodayYear");
		} else {
			LastTodayYear = System.DateTime.Now.Year;
			PlayerPrefs.SetInt("LastTodayYear", LastTodayYear);
		}
		
	}
	
	/// <summary>
	/// Twelve tiers, so the lock, button and label arrays need at least twelve entries. Tier i
	/// (from 0) unlocks at level 10(i+1) and counts as owned once CurOwnedHouse reaches i+2. At
	/// level 25 with house 2 owned, tier 0 shows "Owned" and tier 1 shows its upgrade button.
	/// </summary>
	private void CheckOwnedHouses () {
		
		if(DogLevelInt >= 10 || SkipDogLevel >= 10){
			
			NGUITools.SetActive(HouseLocks[0],false);
			
			if(CurOwnedHouse < 2){
				NGUITools.SetActive(HouseUpgradeButtons[0],true);
				NGUITools.SetActive(HouseUnlockLabels[0].gameObject,false);
			} else {
				
				HouseUnlockLabels[0].text = "Owned";
				NGUITools.SetActive(HouseUpgradeButtons[0],false);
				NGUITools.SetActive(HouseUnlockLabels[0].gameObject,true);
			}
		}
		
		if(DogLevelInt >= 20 || SkipDogLevel >= 20){
			
			NGUITools.SetActive(HouseLocks[1],false);
			
			if(CurOwnedHouse < 3){
				NGUITools.SetActive(HouseUpgradeButtons[1],true);
				NGUITools.SetActive(HouseUnlockLabels[1].gameObject,false);
			} else {
				
				HouseUnlockLabels[1].text = "Owned";
				NGUITools.SetActive(HouseUpgradeButtons[1],false);
				NGUITools.SetActive(HouseUnlockLabels[1].gameObject,true);
			}
		}
		
		if(DogLevelInt >= 30 || SkipDogLevel >= 30){
			NGUITools.SetActive(HouseLocks[2],false);
			
			if(CurOwnedHouse < 4){
				NGUITools.SetActive(HouseUpgradeButtons[2],true);
				NGUITools.SetActive(HouseUnlockLabels[2].gameObject,false);
			} else {
				
				HouseUnlockLabels[2].text = "Owned";
				NGUITools.SetActive(HouseUpgradeButtons[2],false);
				NGUITools.SetActive(HouseUnlockLabels[2].gameObject,true);
			}
		}
		
		if(DogLevelInt >= 40 || SkipDogLevel >= 40){
			NGUITools.SetActive(HouseLocks[3],false);
			
			if(CurOwnedHouse < 5){
				NGUITools.SetActive(HouseUpgradeButtons[3],true);
				NGUITools.SetActive(HouseUnlockLabels[3].gameObject,false);
			} else {
				
				HouseUnlockLabels[3].text = "Owned";
				NGUITools.SetActive(HouseUpgradeButtons[3],false);
				NGUITools.SetActive(HouseUnlockLabels[3].gameObject,true);
			}
		}
		
		if(DogLevelInt >= 50 || SkipDogLevel >= 50){
			NGUITools.SetActive(HouseLocks[4],false);
			
			if(CurOwnedHouse < 6){
				NGUITools.SetActive(HouseUpgradeButtons[4],true);
				NGUITools.SetActive(HouseUnlockLabels[4].gameObject,false);
			} else {
				
				HouseUnlockLabels[4].text = "Owned";
				NGUITools.SetActive(HouseUpgradeButtons[4],false);
				NGUITools.SetActive(HouseUnlockLabels[4].gameObject,true);
			}
		}
		
		if(DogLevelInt >= 60 || SkipDogLevel >= 60){
			NGUITools.SetActive(HouseLocks[5],false);
			
			if(CurOwnedHouse < 7){
				NGUITools.SetActive(HouseUpgradeButtons[5],true);
				NGUITools.SetActive(HouseUnlockLabels[5].gameObject,false);
			} else {
				
				HouseUnlockLabels[5].text = "Owned";
				NGUITools.SetActive(HouseUpgradeButtons[5],false);
				NGUITools.SetActive(HouseUnlockLabels[5].gameObject,true);
			}
		}
		
		if(DogLevelInt >= 70 || SkipDogLevel >= 70){
			NGUITools.SetActive(HouseLocks[6],false);
			
			if(CurOwnedHouse < 8){
				NGUITools.SetActive(HouseUpgradeButtons[6],true);
				NGUITools.SetActive(HouseUnlockLabels[6].gameObject,false);
			} else {
				
				HouseUnlockLabels[6].text = "Owned";
				NGUITools.SetActive(HouseUpgradeButtons[6],false);
				NGUITools.SetActive(HouseUnlockLabels[6].gameObject,true);
			}
		}
		
		if(DogLevelInt >= 80 || SkipDogLevel >= 80){
			NGUITools.SetActive(HouseLocks[7],false);
			
			if(CurOwnedHouse < 9){
				NGUITools.SetActive(HouseUpgradeButtons[7],true);
				NGUITools.SetActive(HouseUnlockLabels[7].gameObject,false);
			} else {
				
				HouseUnlockLabels[7].text = "Owned";
				NGUITools.SetActive(HouseUpgradeButtons[7],false);
				NGUITools.SetActive(HouseUnlockLabels[7].gameObject,true);
			}
		}
		
		if(DogLevelInt >= 90 || SkipDogLevel >= 90){
			NGUITools.SetActive(HouseLocks[8],false);
			
			if(CurOwnedHouse < 10){
				NGUITools.SetActive(HouseUpgradeButtons[8],true);
				NGUITools.SetActive(HouseUnlockLabels[8].gameObject,false);
			} else {
				
				HouseUnlockLabels[8].text = "Owned";
				NGUITools.SetActive(HouseUpgradeButtons[8],false);
				NGUITools.SetActive(HouseUnlockLabels[8].gameObject,true);
			}
		}
		
		if(DogLevelInt >= 100 || SkipDogLevel >= 100){
			NGUITools.SetActive(HouseLocks[9],false);
			
			if(CurOwnedHouse < 11){
				NGUITools.SetActive(HouseUpgradeButtons[9],true);
				NGUITools.SetActive(HouseUnlockLabels[9].gameObject,false);
			} else {
				
				HouseUnlockLabels[9].text = "Owned";
				NGUITools.SetActive(HouseUpgradeButtons[9],false);
				NGUITools.SetActive(HouseUnlockLabels[9].gameObject,true);
			}
		}
		
		if(DogLevelInt >= 110 || SkipDogLevel >= 110){
			NGUITools.SetActive(HouseLocks[10],false);
			
			if(CurOwnedHouse < 12){
				NGUITools.SetActive(HouseUpgradeButtons[10],true);
				NGUITools.SetActive(HouseUnlockLabels[10].gameObject,false);
			} else {
				
				HouseUnlockLabels[10].text = "Owned";
				NGUITools.SetActive(HouseUpgradeButtons[10],false);
				NGUITools.SetActive(HouseUnlockLabels[10].gameObject,true);
			}
		}
		
		if(DogLevelInt >= 120 || SkipDogLevel >= 120){
			NGUITools.SetActive(HouseLocks[11],false);
			
			if(CurOwnedHouse < 13){
				NGUITools.SetActive(HouseUpgradeButtons[11],true);
				NGUITools.SetActive(HouseUnlockLabels[11].gameObject,false);
			} else {
				
				HouseUnlockLabels[11].text = "Owned";
				NGUITools.SetActive(HouseUpgradeButtons[11],false);
				NGUITools.SetActive(HouseUnlockLabels[11].gameObject,true);
			}
		}
		
	}
	
	public void ShowAd () {
		
		// Prefers the rewarded video, then the interstitial. With neither loaded it tells the
		// player and requests both again.
		if (rewardBasedVideo.IsLoaded())
		{
			rewardBasedVideo.Show();
		}
		else if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		else
		{
			//Backup if no videos or ads are loaded, request new ones
			
			messagelabel.text = "No Ads. currently available!";
			timer = Time.time + 5;
			NGUITools.SetActive(internetmessage, true);
			
			string InterstitialID = "YOUR_INTERSTITIAL_AD_UNIT_ID";
			
			// Initialize an InterstitialAd.
			interstitial.Destroy();
			interstitial = new InterstitialAd (InterstitialID);
			interstitial.OnAdClosed += HandleOnAdClosed;
			
			// Create an empty ad request.
			AdRequest request = new AdRequest.Builder ().Build ();
			
			// Load the interstitial with the request.
			interstitial.LoadAd (request);
			
			// Reward based video ad unit.
			string RewardBased = "YOUR_REWARDED_AD_UNIT_ID";
			
			//Create Reward Based Ad
			rewardBasedVideo = RewardBasedVideoAd.Instance;
			
			// The shared rewarded instance keeps the handlers attached in Awake, so only a new
			// load is requested here.
			AdRequest request2 = new AdRequest.Builder().Build();
			rewardBasedVideo.LoadAd(request2, RewardBased);
			
		}
	}
	
	void HandleOnAdClosed(object sender, EventArgs args)
	{
		
		//Give Coins Reward when the ad is closed
		
		int CoinReward = UnityEngine.Random.Range(20,40);
		
		// Range(20,40) on ints gives 20 to 39 coins.
		messagelabel.text = "Got " + CoinReward + " Free Coins!";
		MyCoins += CoinReward;
		PlayerPrefs.SetInt("MyCoins",MyCoins);
		CoinsLabel.text = "" + MyCoins;
		PurchaseCoinsLabel.text = "" + MyCoins;
		timer = Time.time + 5;
		NGUITools.SetActive(internetmessage, true);
		
		CoinsParticles.gameObject.SetActive(true);
		CoinsParticles.Play();
		
		MyAudio.PlayOneShot(FreeGiftSound);
		
	}
	
	void AdRewarded ( object sender, Reward amount ) {
		
		//Show Diamonds Reward
		int CoinReward = UnityEngine.Random.Range(2,4);
		
		// Range(2,4) gives 2 or 3 diamonds, regardless of the Reward argument.
		messagelabel.text = "Got " + CoinReward + " Free Diamonds!";
		MyDiamonds += CoinReward;
		HeaderDiamondsLabel.text = "" + MyDiamonds;
		PurchaseDiamondsLabel.text = "" + MyDiamonds;
		PlayerPrefs.SetInt("MyDiamonds", MyDiamonds);
		timer = Time.time + 5;
		NGUITools.SetActive(internetmessage, true);
		
		DiamondsParticles.gameObject.SetActive(true);
		DiamondsParticles.Play();
		
		MyAudio.PlayOneShot(FreeGiftSound);
		
	}
	
	/// <summary>
	/// The fetched product details are only logged; labels are not updated from them.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus ) {
		
		for(int i = 0,count = skus.Count; i< count; i++){
			
			GoogleSkuInfo sku = skus[i];
			
			Debug.Log( "queryInventorySucceededEvent cur sku: "+ sku); 
			
		}	
		
	}
	
	
	void queryInventoryFailedEvent( string error )  {
		
		Debug.Log( "queryInventoryFailedEvent: " + error );
		
	}

	/// <summary>
	/// Each Buying method sets the diamond amount, which is both the credit and the "mypup" product
	/// suffix, and then calls Buy.
	/// </summary>
	public void Buying80 () {
		
		BuyingDiamondAmount = 80;
		
		Buy ();
		
	}
	
	public void Buying500 () {
		
		BuyingDiamondAmount = 500;
		
		Buy ();
		
	}
	
	public void Buying1200 () {
		
		BuyingDiamondAmount = 1200;
		
		Buy ();
		
	}
	
	public void Buying2500 () {
		
		BuyingDiamondAmount = 2500;
		
		Buy ();
		
	}
	
	public void Buying6500 () {
		
		BuyingDiamondAmount = 6500;
		
		Buy ();
		
	}
	
	public void Buying14000 () {
		
		BuyingDiamondAmount = 14000;
		
		Buy ();
		
	}
	
	
	public void Buy () {
		
		
		// Requires both an internet connection at start and a billing-supported report. The
		// purchase UI is hidden until a callback or the timeout brings it back.
		if (canMakePayments == true && CanPurchase == true)
		{
			timeout = Time.time + 30;
			processing =true;
			timer = Time.time + 5;
			messagelabel.text = "Processing, Please Wait...";
			NGUITools.SetActive(internetmessage, true);
			GoogleIAB.purchaseProduct("mypup"+BuyingDiamondAmount);
			productIdentifier1 = "mypup"+BuyingDiamondAmount;
			alloff ();
		}
		else
		{
			timer = Time.time + 5;
			messagelabel.text = "Not connected to the internet, try again!";
			NGUITools.SetActive(internetmessage, true);
		}
	}
	
	
	
	private void purchaseSucceededEvent( GooglePurchase purchase ) {
		
		// Diamonds are credited from BuyingDiamondAmount, the last button pressed, not from the
		// purchase object, and only while processing is still true.
		if(processing == true){
			
			timer = Time.time + 5;
			
			messagelabel.text = "Success, Got " + BuyingDiamondAmount + " Diamonds";
			NGUITools.SetActive(internetmessage, true);
			
			
			MyDiamonds += BuyingDiamondAmount; 
			PlayerPrefs.SetInt("MyDiamonds", MyDiamonds);
			
			HeaderDiamondsLabel.text = "" + MyDiamonds;
			PurchaseDiamondsLabel.text = "" + MyDiamonds;
			
			//Consume Item immediately, cause diamonds is for repeatable use
			
			GoogleIAB.consumeProduct( productIdentifier1 );
			
			MyAudio.PlayOneShot(PurchaseCompleteSound);
			
			
			allon();
			
		}
		
		
		
		// Cleared whether or not diamonds were credited.
		processing =false;
		
		
	}
	
	/// <summary>
	/// Both branches do the same thing. Either way the UI is restored, processing ends and the
	/// purchase panel is reopened.
	/// </summary>
	private void purchaseFailedEvent(string error, int response) {
		
		Debug.Log( "purchaseFailedEvent: " + error + " response " + response);
		
		if(response == 7){
			
			timer = Time.time + 5;
			NGUITools.SetActive(internetmessage, true);
			
			timer = Time.time + 5;
			NGUITools.SetActive(internetmessage, true);
			
			messagelabel.text = "Transaction Failed! Please Try Again Later...";
			
			allon();
			
			processing =false;
			
			print("Transaction Failed! Maybe Later...");
		} else {
			
			timer = Time.time + 5;
			NGUITools.SetActive(internetmessage, true);
			
			messagelabel.text = "Transaction Failed! Please Try Again Later...";
			
			allon();
			
			processing =false;
			
			print("Transaction Failed! Maybe Later...");
		}
		
		NGUITools.SetActive(PurchaseDiamondPanel,true);
		
	}
	
	void consumePurchaseSucceededEvent( GooglePurchase purchase ) {
		
		Debug.Log( "Consumed Item Successfully Purchase: " + purchase );
	}
	
	
	void consumePurchaseFailedEvent( string error ) {
		
		Debug.Log( "ConsumepurchaseFailedEvent: " + error );
		
	}
	
	/// <summary>
	/// Hides the purchase and activity UI while a purchase or photo is in progress; allon shows the
	/// activity panel and plus sign again but not the purchase panel.
	/// </summary>
	void alloff () {
		
		
		NGUITools.SetActive(PurchaseDiamondPanel, false);
		NGUITools.SetActive(ActivitiesPanel, false);
		NGUITools.SetActive(AddDiamondsPlusSign, false);
	}
	
	void allon () {
		
		NGUITools.SetActive(ActivitiesPanel, true);
		NGUITools.SetActive(AddDiamondsPlusSign, true);
	}
	
	
	//Photo Mode
	public void TakeScreenShot() {
		
		StartCoroutine(ShowFlash());
		
	}
	
	/// <summary>
	/// Hides the UI and header, waits 0.2 s so a frame without them is drawn, captures it, then
	/// restores the UI with a shutter sound and a message.
	/// </summary>
	IEnumerator ShowFlash () {
		
		alloff();
		NGUITools.SetActive(HeaderGO,false);
		
		yield return new WaitForSeconds (0.2f);
		
		CaptureScreenGO.CaptureAndSaveToAlbum ();
		
		yield return new WaitForSeconds (0.1f);
		
		MyAudio.PlayOneShot(CameraSnapSound);
		
		NGUITools.SetActive(ActivitiesPanel, true);
		NGUITools.SetActive(AddDiamondsPlusSign, true);
		NGUITools.SetActive(HeaderGO,true);
		
		timer = Time.time + 5;
		NGUITools.SetActive(internetmessage, true);
		messagelabel.text = "Photo saved to your device's album";
		
	}
	
	/// <summary>
	/// Log-only callbacks for text results.
	/// </summary>
	void OnError(string error)
	{
		Debug.Log("Error : " + error);
	}
	
	void OnSuccess(string msg)
	{
		Debug.Log("Success : " + msg);
	}
	
}
