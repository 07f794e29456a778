/*
 * Runs the dog-house scene. Start restores the chosen house, the dog's texture, the coin and
 * diamond balances and every saved furniture piece from PlayerPrefs. After that the player opens a
 * category panel, buys an item with coins or diamonds, drags it into place, and can pick up placed
 * items again with a touch-and-hold. A category method stores a key prefix in CurPanel and a
 * Purchase method stores the item index and price; SetCurrentItemTrans combines these with the
 * house number into the PlayerPrefs keys that the GetSaved loaders read on the next Start. The
 * CurrentlyGrabbingItem flag is shared by the touch handlers, the purchase methods and the helper
 * scripts wired onto spawned objects. Diamond packs are bought through GoogleIAB, guarded by a
 * processing flag and a 30-second timeout checked in Update.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DogHouseControlCSharp : MonoBehaviour {
	
	/// <summary>
	/// Body textures for the dog. Start picks MyMaterial[mydogs], so the array needs an entry for
	/// every dog number that can be saved under the MyDog key; entry 0 is used when nothing is
	/// saved.
	/// </summary>
	public Texture[] MyMaterial;
	public Renderer MyBody;
	private int randmaterial;
	
	public ParticleEmitter fireworks;
	private bool emitnow;
	public AudioClip fireworkssound;

	public AudioClip click;
	public AudioClip wrongclick;
	
	/// <summary>
	/// Coin balance, loaded from the MyCoins key in Start. Every method that changes it writes
	/// MyCoins back at once and refreshes both mycashgui and BuyDiamondsCoinsLable, so the stored
	/// value, both labels and this field move together.
	/// </summary>
	private int mycash;
	public UILabel mycashgui;
	public GameObject menu;
	
	/// <summary>
	/// Dog number read from the MyDog key, or 0 when the key is absent.
	/// </summary>
	private int mydogs;
	
	private AudioSource MyAudio;
	
	public Animation MyAnim;
	
	/// <summary>
	/// Agent that MoveAround sends to a random NavMesh point. Update stops it once DogTrans is
	/// within 1.2 units of finalPosition.
	/// </summary>
	public UnityEngine.AI.NavMeshAgent MyNavAgent;
	public Transform DogTrans;
	/// <summary>
	/// Centre of the wander area. MoveAround picks its random target within walkRadius of this
	/// transform's position.
	/// </summary>
	public Transform Room;
	/// <summary>
	/// Set by MoveAround when a walk starts and cleared by Update on arrival. While it is false,
	/// Update skips the distance check entirely.
	/// </summary>
	private bool WalkingAround = false;
	private Vector3 finalPosition;
	/// <summary>
	/// MoveAround uses this value twice: as the radius of the random offset around Room, and as the
	/// farthest distance NavMesh.SamplePosition may search from that offset.
	/// </summary>
	public float walkRadius;
	
	/// <summary>
	/// One NGUI panel per furniture category. Each category method calls TurnAllPanelsOff and then
	/// shows its own panel, so through those methods at most one panel is open at a time.
	/// </summary>
	public GameObject SofasPanel;
	public GameObject ArmChairsPanel;
	public GameObject BallsPanel;
	public GameObject BathRoomsPanel;
	public GameObject BathTubsPanel;
	public GameObject BedsPanel;
	public GameObject BenchesPanel;
	public GameObject ToiletsPanel;
	public GameObject ChairsPanel;
	public GameObject CurtainsPanel;
	public GameObject DoorsPanel;
	public GameObject KitchensPanel;
	public GameObject LockersPanel;
	public GameObject PalmTreesPanel;
	public GameObject PilarsPanel;
	public GameObject PlantsPanel;
	public GameObject ShelvesPanel;
	public GameObject SwingsPanel;
	public GameObject TablesPanel;
	public GameObject GymPanel;
	public GameObject TvsPanel;
	public GameObject WadrobesPanel;
	public GameObject WindowsPanel;
	
	/// <summary>
	/// Played on every successful coin or diamond purchase and on refunds.
	/// </summary>
	public AudioClip PurchaseItemDoneSound;
	/// <summary>
	/// Shown by a Purchase method when coins fall short, with NotEnoughCoinsDiamondLabel set to the
	/// item's diamond price.
	/// </summary>
	public GameObject NotEnoughCoinsPanel;
	/// <summary>
	/// Category key prefix set by the category buttons, for example "Sofas" or "Gyms". It starts
	/// every PlayerPrefs key written by SetCurrentItemTrans and selects the branch taken in
	/// PurchaseWithDiamonds, so each string must match the prefix read by the matching GetSaved
	/// loader.
	/// </summary>
	private string CurPanel;
	
	
	/// <summary>
	/// Paired prefab arrays, one pair per category. The ItemsX array holds the placed form that the
	/// GetSaved loaders create at saved poses. The DragableX array holds the form a purchase spawns
	/// in the camera rig. Both are indexed by the same item number, which is parsed from the shop
	/// button's name.
	/// </summary>
	public GameObject[] ItemsSofas;
	public GameObject[] DragableSofas;
	public GameObject[] ItemsPlants;
	public GameObject[] DragablePlants;
	public GameObject[] ItemsChairs;
	public GameObject[] DragableChairs;
	public GameObject[] ItemsBalls;
	public GameObject[] DragableBalls;
	public GameObject[] ItemsTables;
	public GameObject[] DragableTables;
	public GameObject[] ItemsArmChairs;
	public GameObject[] DragableArmChairs;
	public GameObject[] ItemsLockers;
	public GameObject[] DragableLockers;
	public GameObject[] ItemsBeds;
	public GameObject[] DragableBeds;
	public GameObject[] ItemsCurtains;
	public GameObject[] DragableCurtains;
	public GameObject[] ItemsTvs;
	public GameObject[] DragableTvs;
	public GameObject[] ItemsGym;
	public GameObject[] DragableGym;
	public GameObject[] ItemsBathroom;
	public GameObject[] DragableBathroom;
	public GameObject[] ItemsBathtub;
	public GameObject[] DragableBathtub;
	public GameObject[] ItemsBench;
	public GameObject[] DragableBench;
	public GameObject[] ItemsToilet;
	public GameObject[] DragableToilet;
	public GameObject[] ItemsShelf;
	public GameObject[] DragableShelf;
	public GameObject[] ItemsDoor;
	public GameObject[] DragableDoor;
	public GameObject[] ItemsKitchen;
	public GameObject[] DragableKitchen;
	public GameObject[] ItemsTree;
	public GameObject[] DragableTree;
	public GameObject[] ItemsPilar;
	public GameObject[] DragablePilar;
	public GameObject[] ItemsSwing;
	public GameObject[] DragableSwing;
	public GameObject[] ItemsWadrobe;
	public GameObject[] DragableWadrobe;
	public GameObject[] ItemsWindow;
	public GameObject[] DragableWindow;
	
	/// <summary>
	/// Set by a finger-down on a tagged item and cleared by finger-up. A stationary finger turns it
	/// into a grab only while it is still set, so a quick tap never starts a drag.
	/// </summary>
	private bool TouchedItem;
	/// <summary>
	/// The item being handled, set on touch, on coin purchase and on diamond purchase. Its name
	/// doubles as the PlayerPrefs key for moves and deletes, so for placed items it must be the
	/// object renamed by SetCurrentItemTrans or by a loader.
	/// </summary>
	private Transform CurGrabObj;
	/// <summary>
	/// Touch point projected onto the z = 0 plane, with z then replaced by -0.46.
	/// </summary>
	private Vector3 CurGrabPos;
	private Vector3 CurTouchPos;
	
	
	/// <summary>
	/// Limits the touch raycast to the layers that hold furniture colliders.
	/// </summary>
	public LayerMask MyLayerMask;
	/// <summary>
	/// Wrapper prefab instantiated around an already placed item when it is held. It must contain
	/// UIDragObject, OnClickSetNewPos, OnClickPurchasedRotate and OnClickResetItemPos among its
	/// children; a missing one makes GetComponentInChildren return null and the stationary handler
	/// throws.
	/// </summary>
	public GameObject EmptyDragable;
	public GameObject EmptyDragablePurchase;
	
	/// <summary>
	/// The UIDragObject inside the wrapper spawned for the held item. The item is moved under this
	/// object's parent and set as its target.
	/// </summary>
	private UIDragObject CurDragObject;
	/// <summary>
	/// Its parent is the rig that receives every spawned drag wrapper and every purchased item.
	/// </summary>
	public Camera ThisCamera;
	
	public AudioClip PlacingItemSound;
	
	
	string CurItemName;
	/// <summary>
	/// Coin price parsed from the shop button's child name by the last Purchase method.
	/// RefundCurrentItem adds this value back.
	/// </summary>
	int CurPrice;
	/// <summary>
	/// Copy number of the item being saved: 0 for the first copy of an item index, then one more
	/// for each later copy.
	/// </summary>
	int CurMultiple;
	/// <summary>
	/// Item index parsed from the shop button's name by the last Purchase method. It indexes the
	/// category's Dragable array and becomes the middle number of the save key.
	/// </summary>
	int CurItem;
	/// <summary>
	/// Only ever assigned 0, at the top of each loader, so every loader's else branch reads copy
	/// slot 0.
	/// </summary>
	int SavedMutiples;
	/// <summary>
	/// Category button bar. It is hidden while an item is held or a panel is open, and shown again
	/// by most of the methods that release the lock.
	/// </summary>
	public GameObject ItemButtons;
	/// <summary>
	/// Shared lock for the whole scene. While it is true, finger-down does nothing, the stationary
	/// grab is skipped and most Purchase methods return at once. Purchases set it in both the
	/// success branch and the not-enough-coins branch; the save, move, delete, refund and close
	/// methods clear it again, as does allon.
	/// </summary>
	bool CurrentlyGrabbingItem;
	
	/// <summary>
	/// Camera on this same GameObject, fetched in Start and used to turn touch points into rays. It
	/// is a separate field from ThisCamera, whose parent receives spawned objects.
	/// </summary>
	private Camera MyCamera;
	
	/// <summary>
	/// Alternative house models. Index n-1 belongs to house number n, and Houses[0] is deactivated
	/// whenever another house is chosen.
	/// </summary>
	public GameObject[] Houses;
	/// <summary>
	/// One-based number of the chosen house, saved under CurChoosenHouse. Every furniture key ends
	/// in H plus this number, so each house keeps its own furniture.
	/// </summary>
	private int CurChoosenHouse;
	
	public GameObject TutorialHandShowBalls;
	public GameObject TutorialHandBuyBall;
	
	public CaptureAndSave CaptureScreenGO;
	public GameObject MenuButton;
	public GameObject CameraButton;
	public GameObject CoinsPanel;
	public GameObject DiamondsPanel;
	public AudioClip CameraSnapSound;
	
	/// <summary>
	/// Diamond price of the item last tried: CurPrice divided by 10 with integer division, raised
	/// to 1 when that gives 0. PurchaseWithDiamonds charges this amount.
	/// </summary>
	int NotEnoughCoinsDiamonAmount;
	public UILabel NotEnoughCoinsDiamondLabel;
	public GameObject NotEnoughDiamondsPanel;
	public GameObject BuyDiamondsPanel;
	/// <summary>
	/// Diamond balance, stored under MyDiamonds and shown on two labels. purchaseSucceededEvent
	/// raises it and PurchaseWithDiamonds lowers it.
	/// </summary>
	private int MyDiamonds;
	public UILabel MyDiamondsLabel;
	public GameObject AddDiamondsButton;
	public UILabel BuyDiamondsCoinsLable;
	
	/// <summary>
	/// True when Start saw a carrier or LAN connection. Buy refuses to start a purchase without it.
	/// </summary>
	private bool CanPurchase;
	/// <summary>
	/// Set only by billingSupportedEvent. Buy and the inventory query in Start both require it.
	/// </summary>
	private bool canMakePayments;
	/// <summary>
	/// True from Buy until success, failure or the timeout. purchaseSucceededEvent credits diamonds
	/// only while it is set, and Update keeps the status popup up while it is set.
	/// </summary>
	bool processing = false;
	/// <summary>
	/// Time.time after which Update abandons a pending purchase. Buy sets it 30 seconds ahead.
	/// </summary>
	float timeout = 0.0f;
	public UILabel messagelabel;
	/// <summary>
	/// Time.time after which Update may hide the status popup. Every message sets it 5 seconds
	/// ahead.
	/// </summary>
	float timer;
	public GameObject internetmessage;
	/// <summary>
	/// Product id of the pending purchase. It is consumed after success so the same pack can be
	/// bought again.
	/// </summary>
	string productIdentifier1;
	/// <summary>
	/// Diamond amount of the pending pack. It forms the product id and is the amount credited on
	/// success.
	/// </summary>
	int BuyingDiamondAmount;
	public UILabel PurchaseDiamondsLabel;
	public AudioClip PurchaseCompleteSound;
	public AudioClip NewItemHappySound;
	
	/// <summary>
	/// Loading overlay that HeadToMenu shows during the half second before the Menu scene loads.
	/// </summary>
	public GameObject LoadingGO;
	public UILabel LoadingLabel;
	
	/// <summary>
	/// Subscribes to the static events of FingerGestures, CaptureAndSaveEventListener and
	/// GoogleIABManager. Because the events are static, they keep a reference to this component
	/// until OnDisable removes the same handlers.
	/// </summary>
	void OnEnable()
	{		
		Debug.Log("Registering finger gesture events from C# script");
		
		FingerGestures.OnFingerDown += FingerGestures_OnFingerDown;
		FingerGestures.OnFingerUp += FingerGestures_OnFingerUp;
		FingerGestures.OnFingerStationary += FingerGestures_OnFingerStationary;
		
		//screenshot events
		CaptureAndSaveEventListener.onError += OnError;
		CaptureAndSaveEventListener.onSuccess += OnSuccess;
		
		//in-app events
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
	}
	
	/// <summary>
	/// Must mirror OnEnable one for one. A handler added there but not removed here would stay
	/// attached to the static event after this component is disabled or its scene is replaced by
	/// the LoadLevel calls.
	/// </summary>
	void OnDisable()
	{
		FingerGestures.OnFingerDown -= FingerGestures_OnFingerDown;
		FingerGestures.OnFingerUp -= FingerGestures_OnFingerUp;
		FingerGestures.OnFingerStationary -= FingerGestures_OnFingerStationary;
		
		//screenshot events
		CaptureAndSaveEventListener.onError -= OnError;
		CaptureAndSaveEventListener.onSuccess -= OnSuccess;
		
		//in-app events
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
	}
	
	/// <summary>
	/// Initialises GoogleIAB in Awake, so billing setup starts before Start runs. Billing support
	/// is reported later through billingSupportedEvent.
	/// </summary>
	void Awake()
	{
		var publicKey = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
		GoogleIAB.init( publicKey );
		
		
		randmaterial = 0;

	}
	
	/// <summary>
	/// Called by GoogleIABManager when billing is available. The flag it sets is checked by Buy and
	/// by the inventory query in Start.
	/// </summary>
	void billingSupportedEvent()
	{
		Debug.Log( "billingSupported " );
		canMakePayments = true;
	}
	
	/// <summary>
	/// Restores saved state in a fixed order. The house comes first because every furniture key
	/// ends in H plus CurChoosenHouse; then the dog texture, the coin and diamond balances, and
	/// finally the 23 category loaders.
	/// </summary>
	void Start()
	{
		
		// Any carrier or LAN connection enables purchasing. Reachability is checked only here, so
		// the flag keeps this value for the rest of the scene.
		if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
		    Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
		{
			CanPurchase = true;
		}
		
		//Fetch in-app Details (could also get List of Id's and then get info one by one)
		if(CanPurchase && canMakePayments)
		{
			// Runs only if billingSupportedEvent set canMakePayments before Start; otherwise this
			// scene makes no inventory query. The ids follow the same "mypup" plus diamond amount
			// pattern that Buy builds.
			var skus = new string[] {
				"mypup80",
				"mypup500",
				"mypup1200",
				"mypup2500",
				"mypup6500",
				"mypup14000",
			};
			
			GoogleIAB.queryInventory( skus );
		}
		
		// Tutorial stage 2. The first opening of the balls panel has saved TutorialHandShowBalls,
		// so the hand moves from the balls button to the buy-ball hint.
		if(PlayerPrefs.HasKey("TutorialHandShowBalls"))
		{
			NGUITools.SetActive(TutorialHandShowBalls, false);
			NGUITools.SetActive(TutorialHandBuyBall, true);
		}
		
		// Tutorial stage 3. Once a ball purchase has been attempted, PurchaseBalls has saved
		// TutorialHandBuyBall, so neither hand shows.
		if(PlayerPrefs.HasKey("TutorialHandBuyBall"))
		{
			NGUITools.SetActive(TutorialHandBuyBall, false);
		}
		
		// Touch rays are cast from the camera on this GameObject, so the script must sit on that
		// camera.
		MyCamera = GetComponent<Camera>();
		
		// A saved house number n activates Houses[n-1] and deactivates Houses[0]; house 1 leaves
		// the scene's default model active. For example, house 3 turns on Houses[2].
		if(PlayerPrefs.HasKey("CurChoosenHouse"))
		{
			CurChoosenHouse = PlayerPrefs.GetInt("CurChoosenHouse");
			if(CurChoosenHouse != 1)
			{
				Houses[0].SetActive(false);
				Houses[CurChoosenHouse-1].SetActive(true);
			}
		}
		else
		{
			// First run: house 1 is saved so later scenes and keys have a value to use.
			CurChoosenHouse = 1;
			PlayerPrefs.SetInt("CurChoosenHouse", CurChoosenHouse);
		}

		// A missing MyDog key selects texture 0.
		if(PlayerPrefs.HasKey("MyDog"))
			{	
				mydogs = PlayerPrefs.GetInt("MyDog");
			}
			else
			{
				mydogs = 0;
			}
		
		// Assigning through renderer.material works on this renderer's own material instance, so
		// only the dog's body changes.
		MyBody.material.mainTexture = MyMaterial[mydogs];
		
		MyAudio = GetComponent<AudioSource>();
		
		// The looping "setting" clip is the dog's resting pose; MakeDogDance returns to the same
		// clip.
		MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.CrossFade("setting",0.5f);
		
		// Both coin labels are filled in either branch, so they show 0 on a first run.
		if(PlayerPrefs.HasKey("MyCoins"))
			{	
				mycash = PlayerPrefs.GetInt("MyCoins");
				mycashgui.text = "" + mycash;
				BuyDiamondsCoinsLable.text = "" + mycash;
			}
			else
			{
				mycash = 0;
				mycashgui.text = "" + mycash;
				BuyDiamondsCoinsLable.text = "" + mycash;
			}
		
		// GetInt returns 0 for a missing key, so a first run starts with 0 diamonds.
		MyDiamonds = PlayerPrefs.GetInt("MyDiamonds");
		MyDiamondsLabel.text = ""+MyDiamonds;
		PurchaseDiamondsLabel.text = ""+MyDiamonds;
		
		int randommaterial = Random.Range(4,8);
		

		
		// Each loader instantiates the saved items of one category for CurChoosenHouse. They share
		// the SavedMutiples field but do not depend on each other's results, so their order only
		// affects instantiation order.
		GetSavedSofas();
		GetSavedPlants();
		GetSavedChairs();
		GetSavedBalls();
		GetSavedTables();
		GetSavedArmChairs();
		GetSavedLockers();
		GetSavedBeds();
		GetSavedCurtains();
		GetSavedTvs();
		GetSavedGym();
		GetSavedBathrooms();
		GetSavedBathtubs();
		GetSavedBenches();
		GetSavedToilets();
		GetSavedShelves();
		GetSavedDoors();
		GetSavedKitchens();
		GetSavedTrees();
		GetSavedPilars();
		GetSavedSwings();
		GetSavedWadrobes();
		GetSavedWindows();
	}
	
	/// <summary>
	/// Makes three independent checks each frame: hiding the status popup, timing out a purchase,
	/// and detecting the end of a wander walk.
	/// </summary>
	void Update()
	{
		//internetmessage
		if(Time.time > timer && messagelabel.isActiveAndEnabled && !processing)
		{
			// Hides the popup once its 5 seconds are over, but never while a purchase is
			// processing. The "Processing, Please Wait..." text therefore stays up until a result
			// or the timeout arrives.
			NGUITools.SetActive(internetmessage, false);
		}
		
		//processing takes too long, stop it
		if(processing && timeout < Time.time)
		{
			// Gives up on a purchase after 30 seconds without a result. Clearing processing means
			// a success that arrives later credits nothing; the buttons come back and the timeout
			// message shows for 5 seconds.
			processing = false;
			allon();
			timer = Time.time + 5f;
			messagelabel.text = "Process Timesout, Please try again!";
		}
		
		if(WalkingAround)
		{
			float distance = Vector3.Distance(DogTrans.position, finalPosition);
			
			// The 1.2 threshold is a little above the stoppingDistance of 1.0 set in MoveAround,
			// so an agent that halts at its stopping distance still counts as arrived.
			if(distance <= 1.2f)
			{
				MyNavAgent.Stop();
				
				MyAnim.wrapMode = WrapMode.Loop;
				// Switches back to the looping idle clip and ends the walk, so the check above
				// stops running.
				MyAnim.CrossFade("idle",0.5f);
			
				WalkingAround = false;
			}
		}
	}
	
	/// <summary>
	/// Starts a wander walk to a random reachable point near Room. It samples a NavMesh position
	/// near a random offset, checks that a path exists from the dog, then sets the agent's
	/// destination and plays the walk loop. When no NavMesh point or no path is found, it returns
	/// without changing any state.
	/// </summary>
	void MoveAround()
	{
		// insideUnitSphere gives a point inside a sphere of radius 1, so the offset lies anywhere
		// within walkRadius, including above or below Room.
		Vector3 randomDirection = Random.insideUnitSphere * walkRadius;
		
		randomDirection += Room.position;
        
		UnityEngine.AI.NavMeshHit hit;
       
		// Searches area mask 1 within walkRadius of the random point. The boolean result is
		// ignored, and the infinity check below stands in for it.
		UnityEngine.AI.NavMesh.SamplePosition (randomDirection, out hit, walkRadius, 1);
        
		finalPosition = hit.position;
		
		// An infinite coordinate in the sampled position is treated as "no NavMesh point found",
		// and no walk starts.
		if(finalPosition.x == Mathf.Infinity || finalPosition.y == Mathf.Infinity || finalPosition.z == Mathf.Infinity)
		{
			return;
		}
		
		UnityEngine.AI.NavMeshPath path = new UnityEngine.AI.NavMeshPath();
		// CalculatePath with the same area mask confirms a route from the dog's current position
		// before the agent is given the destination.
		bool Finished = UnityEngine.AI.NavMesh.CalculatePath(DogTrans.position, finalPosition, 1, path);
		
		if(Finished)
		{			
			// Resume is called after SetDestination so an agent stopped by Update on the previous
			// arrival moves again.
			MyNavAgent.SetDestination(finalPosition);
			MyNavAgent.Resume();
			
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.CrossFade("walk",0.5f);
			WalkingAround = true;
			
			// The agent halts at 1.0 units from the target, inside Update's 1.2-unit arrival
			// distance.
			MyNavAgent.stoppingDistance = 1.0f; 
		}
	}
	
	
	/// <summary>
	/// Saves a newly placed purchased item and names its transform after the save key. The key
	/// combines CurPanel, CurItem, the copy number and the house, so the category button, the
	/// Purchase method and this call must all refer to the same item. StringVal is stored after a
	/// "(copy)," prefix and must be laid out so that the loaders find position fields at split
	/// indices 4 to 6 and rotation fields at 8 to 11.
	/// </summary>
	public void SetCurrentItemTrans(string StringVal, Transform CurTrans)
	{
		CurMultiple = 0;
		// The counter key has the form CurPanel, "Mul", CurItem, "H", house, for example
		// SofasMul2H1. With no counter the first copy is number 0; with a stored counter of 0 the
		// next copy is 1, with 1 it is 2, and so on.
		if(PlayerPrefs.HasKey(""+CurPanel+"Mul"+CurItem+"H"+CurChoosenHouse))
		{
			CurMultiple = PlayerPrefs.GetInt(""+CurPanel+"Mul"+CurItem+"H"+CurChoosenHouse);
			print("we had: "+CurMultiple+" of this item");
			CurMultiple = CurMultiple+1;
			print("Currently we have: "+CurMultiple+" of this item");
		}
		
		// For copy 1 the stored value is "(1)," followed by StringVal. SetDragableItemNewTrans
		// later reads the 1 back from between the parentheses.
		string TotalInfoToSave = "("+CurMultiple+"),"+StringVal;
		print("Setting s inside DogHouse: "+TotalInfoToSave);
		// The slot key is CurPanel, CurItem, copy and "H" plus house, for example Sofas21H1 for
		// copy 1 of sofa 2 in house 1. The loader rebuilds this exact string.
		PlayerPrefs.SetString(""+CurPanel+""+CurItem+""+CurMultiple+"H"+CurChoosenHouse, TotalInfoToSave);
		
		print("CurPanel: "+CurPanel+"  CurItem: "+CurItem+"  CurMultiple: "+CurMultiple+"  H: "+CurChoosenHouse);
		
		// The counter holds the highest copy number handed out; the loaders scan copies 0 through
		// this value.
		PlayerPrefs.SetInt(""+CurPanel+"Mul"+CurItem+"H"+CurChoosenHouse, CurMultiple);
		
		print("Setting final position for: "+CurPanel+""+CurItem+""+CurMultiple+"H"+CurChoosenHouse);
		// Renaming the transform to the slot key lets a later touch-and-hold find the saved entry
		// through CurGrabObj.name without another lookup.
		CurTrans.name = ""+CurPanel+""+CurItem+""+CurMultiple+"H"+CurChoosenHouse;
		
		NGUITools.SetActive(ItemButtons, true);
		// Releases the lock that the Purchase method set, so touches and shop buttons work again.
		CurrentlyGrabbingItem = false;
		
		MyAudio.PlayOneShot(NewItemHappySound);
		StartCoroutine(MakeDogDance());
	}
	
	/// <summary>
	/// Plays the dance clip once, waits for its length in seconds, then crossfades back to the
	/// looping "setting" clip. wrapMode is set on the Animation component as a whole, so it is put
	/// back to Loop before the resting clip plays.
	/// </summary>
	IEnumerator MakeDogDance()
	{
		MyAnim.wrapMode = WrapMode.Once;
		MyAnim.CrossFade("dance",0.5f);
		yield return new WaitForSeconds(MyAnim["dance"].length);
		
		MyAnim.wrapMode = WrapMode.Loop;
		MyAnim.CrossFade("setting",0.5f);
		
	}
	
	/// <summary>
	/// Rewrites the pose of an already placed item under its existing key, CurGrabObj.name. No new
	/// copy is made, so the counter key stays as it is and only the pose after the prefix changes.
	/// </summary>
	public void SetDragableItemNewTrans(string StringVal)
	{
		char[] delimiterChars = { '(', ')', ','};
		// GetString returns "" when the key is missing; "" splits into a single element, and
		// words[1] then throws. The held object must therefore be a saved one.
		string myString = PlayerPrefs.GetString(""+CurGrabObj.name);
		string[] words = myString.Split(delimiterChars);
		// Split piece 1 is the text between the first "(" and ")", which is the copy number that
		// SetCurrentItemTrans wrote.
		int currentMul = int.Parse(words[1]);
		
		string TotalInfoToSave = "("+currentMul+"),"+StringVal;
		print("Setting s new Position: "+TotalInfoToSave);
		PlayerPrefs.SetString(""+CurGrabObj.name, TotalInfoToSave);
		
		print("Setting New position for: "+CurGrabObj.name);
		
		NGUITools.SetActive(ItemButtons, true);
		CurrentlyGrabbingItem = false;
	}
	
	/// <summary>
	/// Removes only the item's slot key. The category's Mul counter keeps its value, so the
	/// loader's scan from 0 to the counter skips the gap through HasKey, and later copies still get
	/// new, higher numbers.
	/// </summary>
	public void DeleteDragableItem()
	{
		PlayerPrefs.DeleteKey(""+CurGrabObj.name);
		CurrentlyGrabbingItem = false;
		NGUITools.SetActive(ItemButtons, true);
	}
	
	/// <summary>
	/// Releases the lock and brings the category bar back without saving anything.
	/// </summary>
	public void ShowItemButtons()
	{
		NGUITools.SetActive(ItemButtons, true);
		CurrentlyGrabbingItem = false;
	}
	
	/// <summary>
	/// Closes the coin shortfall dialog and releases the lock that the Purchase method set in its
	/// else branch.
	/// </summary>
	public void CloseNotEnoughCoinsPanel()
	{
		NGUITools.SetActive(NotEnoughCoinsPanel, false);
		CurrentlyGrabbingItem = false;
	}
	
	/// <summary>
	/// Returns CurPrice coins, the price recorded by the most recent Purchase call, and saves and
	/// shows the new balance.
	/// </summary>
	public void RefundCurrentItem()
	{
			mycash = mycash + CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			NGUITools.SetActive(ItemButtons, true);
			
			CurrentlyGrabbingItem = false;
	}
	
	/// <summary>
	/// Releases the lock without touching any UI.
	/// </summary>
	public void TurnGrabbingItemOff()
	{
		CurrentlyGrabbingItem = false;
	}
	
	/// <summary>
	/// Plays the barking clip at 2.5 times speed in a loop, then crossfades to idle.
	/// </summary>
	IEnumerator Bark()
	{
		
		MyAnim.wrapMode = WrapMode.Loop;
		MyAnim["barking"].speed = 2.5f;
		MyAnim.CrossFade("barking",0.5f);
		// The wait uses the clip's length at normal speed. With a 2-second clip, each loop lasts
		// 0.8 seconds at speed 2.5, so the wait covers two and a half loops.
		yield return new WaitForSeconds(MyAnim["barking"].length*1.0f);

		MyAnim.wrapMode = WrapMode.Loop;
		MyAnim.CrossFade("idle",0.5f);

	}

	/// <summary>
	/// First step of picking up a placed item. It raycasts from the touch point and, on a furniture
	/// tag, remembers the hit transform and marks it touched. The actual grab happens in
	/// FingerGestures_OnFingerStationary if the finger stays down.
	/// </summary>
	void FingerGestures_OnFingerDown(int fingerIndex, Vector2 fingerPos)
	{
		// While an item is held or a shop dialog has the lock, touches never select anything.
		if(CurrentlyGrabbingItem)
			return; //don't pick something else up if we are grabbing
		
		CurTouchPos = fingerPos;
		
		// The ray is limited to 100 units and to the layers in MyLayerMask.
		Ray betaRay = MyCamera.ScreenPointToRay(fingerPos);
		float maxDistance = 100f;
		
		RaycastHit hitGrab;
		if(Physics.Raycast(betaRay, out hitGrab, maxDistance, MyLayerMask))
		{			
			print("hitting: "+hitGrab.collider.gameObject.name);
			// Only these 23 tags count as furniture. The stationary handler retags a grabbed item
			// as Untagged, so this test rejects it while it is being moved.
			if(hitGrab.collider.gameObject.tag == "Sofa" || 
				hitGrab.collider.gameObject.tag == "Plant" || 
				hitGrab.collider.gameObject.tag == "Chair" ||
				hitGrab.collider.gameObject.tag == "Ball" ||
				hitGrab.collider.gameObject.tag == "Table" ||
				hitGrab.collider.gameObject.tag == "ArmChair" ||
				hitGrab.collider.gameObject.tag == "Locker" ||
				hitGrab.collider.gameObject.tag == "Bed" ||
				hitGrab.collider.gameObject.tag == "Curtain" ||
				hitGrab.collider.gameObject.tag == "Tv"  ||
				hitGrab.collider.gameObject.tag == "Gym" ||
				hitGrab.collider.gameObject.tag == "Bathroom" ||
				hitGrab.collider.gameObject.tag == "Bathtub" ||
				hitGrab.collider.gameObject.tag == "Bench" ||
				hitGrab.collider.gameObject.tag == "Toilet" ||
				hitGrab.collider.gameObject.tag == "Shelf" ||
				hitGrab.collider.gameObject.tag == "Door" ||
				hitGrab.collider.gameObject.tag == "Kitchen" ||
				hitGrab.collider.gameObject.tag == "Tree" ||
				hitGrab.collider.gameObject.tag == "Pilar" ||
				hitGrab.collider.gameObject.tag == "Swing" ||
				hitGrab.collider.gameObject.tag == "Wadrobe" ||
				hitGrab.collider.gameObject.tag == "Window") 
			{
				CurItemName = hitGrab.collider.gameObject.tag;
				
				TouchedItem = true;
				// Projects the touch onto the z = 0 plane; the z of the result is then replaced by
				// a fixed depth.
				Vector3 fingerPosAfter = GetWorldPositionOnPlane(fingerPos,0f);
				fingerPosAfter.z = -0.46f;
				
				CurGrabPos = fingerPosAfter;
				print("fingerPos: "+fingerPosAfter);
				
				// The collider's own transform is taken, so the collider must sit on the object
				// that carries the save-key name; otherwise moves and deletes would look up the
				// wrong key.
				CurGrabObj = hitGrab.collider.transform;				
			}
		}
	}

		void FingerGestures_OnFingerUp(int fingerIndex, Vector2 fingerPos, float timeHeldDown)
		{
			// Lifting the finger cancels a pending pick, so only a touch that stays down long
			// enough to count as stationary becomes a grab.
			if(TouchedItem)
			{
				TouchedItem = false;				
			}
		
			// Logs only; it reads the finger's start position and travel from FingerGestures.
			FingerGestures.Finger finger = FingerGestures.GetFinger(fingerIndex);
			Debug.Log("Finger was lifted up at " + finger.Position + " and moved "
				+ finger.DistanceFromStart.ToString("N0") + " pixels from its initial position at "
				+ finger.StartPosition);
		}
	
	/// <summary>
	/// Turns a touched placed item into a held one. It spawns the EmptyDragable wrapper in the
	/// camera rig, reparents the item next to its drag component, and wires the set, rotate and
	/// reset scripts to the item and to this controller. The category UI is then hidden and the
	/// lock is set.
	/// </summary>
	void FingerGestures_OnFingerStationary(int fingerIndex, Vector2 fingerPos, float elapsedTime)
	{
		if(TouchedItem && !CurrentlyGrabbingItem)
		{
			// Setting the lock and clearing TouchedItem together means repeated stationary events
			// for the same finger do not spawn a second wrapper.
			CurrentlyGrabbingItem = true;
			TouchedItem = false;
			
			MyAudio.PlayOneShot(PlacingItemSound);
			
			// The prefab's own pose is passed to Instantiate, but the lines after it replace it
			// with the rig-local pose.
			GameObject GoGrab = (GameObject)Instantiate(EmptyDragable,EmptyDragable.transform.position,EmptyDragable.transform.rotation);
			GoGrab.transform.parent = ThisCamera.transform.parent;
			// This is the same rig-local pose that purchased items get: local (0, -2512, 0), -90
			// degrees about x, unit scale.
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
			CurDragObject = GoGrab.GetComponentInChildren<UIDragObject>();
			
			// Assigning Transform.parent keeps the world pose, so the item stays where it was in
			// the room while becoming a sibling of the drag component's object.
			CurGrabObj.parent = CurDragObject.gameObject.transform.parent;
			
			// UIDragObject moves its target, so dragging moves the item itself rather than the
			// wrapper.
			CurDragObject.target = CurGrabObj;
			
			// OnClickSetNewPos gets the item, its tag and this controller. SetDragableItemNewTrans
			// and DeleteDragableItem are the methods here that work on CurGrabObj.
			OnClickSetNewPos SetNewPosActive = GoGrab.GetComponentInChildren<OnClickSetNewPos>();
			SetNewPosActive.ItemToPlace = CurGrabObj;
			SetNewPosActive.CurDogHouseController = this;
			SetNewPosActive.ItemTag = CurGrabObj.tag;
			
			OnClickPurchasedRotate ItemToRotate = GoGrab.GetComponentInChildren<OnClickPurchasedRotate>();
			ItemToRotate.ItemToPlace = CurGrabObj;
			
			// The reset script receives the original tag before it is cleared below, together with
			// the item's current world pose, which is still its placed pose because reparenting
			// did not move it.
			OnClickResetItemPos ResetCurItem = GoGrab.GetComponentInChildren<OnClickResetItemPos>();
			ResetCurItem.ItemToReset = CurGrabObj;
			ResetCurItem.ItemTag = CurGrabObj.tag;
			ResetCurItem.ItemOriginalPos = CurGrabObj.position;
			ResetCurItem.ItemOriginalRot = CurGrabObj.rotation;
			ResetCurItem.DogHouseShowItemButtons = this;
			
			
			// Clearing the tag after the scripts above have copied it keeps finger-down from
			// selecting the held item again.
			CurGrabObj.tag = "Untagged";
			
			// Also plays the click and closes any open category panel.
			TurnAllPanelsOff();
			NGUITools.SetActive(ItemButtons, false);
		}
	}
	
	/// <summary>
	/// Re-anchors a held item in two timed steps. It reads the item's local x, detaches the item,
	/// waits, moves CurIns to that x at local y -2512 and z 0, and then reparents the item under
	/// the drag object. Each wait is 0.1 seconds of scaled time, not one frame.
	/// </summary>
	IEnumerator SetItemPosAfterOneFrame(Transform CurIns)
	{
		yield return new WaitForSeconds(0.1f);

		// This local variable hides the CurGrabPos field, so the field keeps its touch value.
		Vector3 CurGrabPos = new Vector3(CurGrabObj.localPosition.x,-2512f,0);
		
		// Clearing the parent keeps the item's world pose while CurIns is moved, so moving CurIns
		// does not carry the item with it.
		CurGrabObj.parent = null;
		
		yield return new WaitForSeconds(0.1f);
		
		CurIns.transform.localPosition = CurGrabPos;
		CurGrabObj.parent = CurDragObject.gameObject.transform;
		
	}
	
	/// <summary>
	/// Returns the world point where the ray through screenPosition crosses the plane at the given
	/// z, with the plane's normal along world z. For a camera at (0, 0, -10) looking along +z and a
	/// ray through the screen centre, the result is (0, 0, 0) for z = 0.
	/// </summary>
	public Vector3 GetWorldPositionOnPlane(Vector3 screenPosition, float z)
	 {
	     Ray ray = MyCamera.ScreenPointToRay(screenPosition);
	     
		 Plane xy = new Plane(Vector3.forward, new Vector3(0, 0, z));
	     float distance;
	     // The Raycast result is ignored. For a ray parallel to the plane, distance is 0 and the
	     // camera-side origin of the ray is returned.
	     xy.Raycast(ray, out distance);
	     return ray.GetPoint(distance);
	 }
	 
	 /// <summary>
	 /// Entry point for a UI button; the coroutine below does the work.
	 /// </summary>
	 public void BackToMenu()
	 {
		StartCoroutine(HeadToMenu());
	 }
	 
	 /// <summary>
	 /// Shows the loading overlay with its text, waits half a second so it is drawn, then loads the
	 /// Menu scene. OnDisable then drops all event handlers.
	 /// </summary>
	 IEnumerator HeadToMenu()
	 {
		NGUITools.SetActive(LoadingGO, true);
		LoadingLabel.text = "Yupeeee going to the park!";
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Menu");
	 }
	 
	 /// <summary>
	 /// Loads the Cash scene immediately, without the loading overlay.
	 /// </summary>
	 public void loadCash()
	 {
		Application.LoadLevel("Cash");
	 }
	 
	 /// <summary>
	 /// Recreates every sofa saved for the current house. For each index i of ItemsSofas it reads a
	 /// counter such as SofasMul0H1. A positive counter means more than one copy was placed, so
	 /// copies 0 through the counter are tried; a zero or missing counter means only copy 0 is
	 /// tried. Each existing entry is parsed into a position and a quaternion, instantiated there
	 /// and named after its slot key, so later moves and deletes find the entry.
	 /// </summary>
	 void GetSavedSofas()
	{
		// SavedMutiples stays 0 through this method, so the else branch below always looks at copy
		// 0.
		SavedMutiples = 0;
		for (int i = 0; i < ItemsSofas.Length; i++)
		{		

			// GetInt returns 0 for a missing key, so an item never bought and an item bought once
			// (counter stored as 0) both land in the else branch. In the second case the copy-0
			// key exists; in the first it does not.
			int SavedMultiple = PlayerPrefs.GetInt("SofasMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				// The bound includes the counter itself: a counter of 2 visits copies 0, 1 and 2,
				// matching the copy numbers SetCurrentItemTrans handed out.
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					// Copies deleted by DeleteDragableItem leave gaps under an unchanged counter,
					// and HasKey skips them.
					if(PlayerPrefs.HasKey("Sofas"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Sofas"+i+m+"H"+CurChoosenHouse);
						// The stored value starts with "(copy),", so split pieces 0 to 2 are "",
						// the copy number and "", and the pose fields follow after them.
						string[] words = myString.Split(delimiterChars);
						
						// Indices 4 to 6 are read as x, y and z of the world position. The
						// StringVal written by SetCurrentItemTrans or SetDragableItemNewTrans must
						// put them there.
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						// Indices 8 to 11 are read as the quaternion's x, y, z and w in that
						// order, and are used as stored without normalising.
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						// Instantiated at the scene root with the saved world pose; the two
						// assignments after it set the same pose again.
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsSofas[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						// Naming the instance after its slot key is what lets a later
						// touch-and-hold read and rewrite this entry through CurGrabObj.name.
						GoSavedFood.name = "Sofas"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				// Single-copy case: only the slot with copy number 0, for example Sofas30H1 for
				// sofa 3 in house 1. Parsing and placement match the loop above.
				if(PlayerPrefs.HasKey("Sofas"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Sofas"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsSofas[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Sofas"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Same restore procedure as GetSavedSofas for plants. The keys start with "Plants", which is
	/// the value Plants() gives CurPanel, and the prefabs come from ItemsPlants.
	/// </summary>
	void GetSavedPlants()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsPlants.Length; i++)
		{		

			// For example, PlantsMul1H2 = 3 restores plant 1 of house 2 from slots Plants10H2
			// through Plants13H2, skipping any slot deleted since.
			int SavedMultiple = PlayerPrefs.GetInt("PlantsMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Plants"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Plants"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsPlants[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Plants"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				// With no positive counter, only slot Plants{i}0 of this house is tried; an absent
				// slot simply leaves the plant unplaced.
				if(PlayerPrefs.HasKey("Plants"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Plants"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsPlants[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Plants"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores chairs for the current house. The keys start with "Chairs", matching Chairs(), and
	/// the prefabs come from ItemsChairs indexed by the same item number used in DragableChairs.
	/// </summary>
	void GetSavedChairs()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsChairs.Length; i++)
		{		

			// With ChairsMul0H2 = 2, the loop below visits Chairs00H2, Chairs01H2 and Chairs02H2.
			int SavedMultiple = PlayerPrefs.GetInt("ChairsMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Chairs"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Chairs"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsChairs[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Chairs"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Chairs"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Chairs"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsChairs[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Chairs"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores balls for the current house. The keys start with "Balls", matching Balls(), and the
	/// prefabs come from ItemsBalls.
	/// </summary>
	void GetSavedBalls()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsBalls.Length; i++)
		{		

			// A counter stored as 0 and a missing counter both read as 0 here, and both go to the
			// single-slot else branch.
			int SavedMultiple = PlayerPrefs.GetInt("BallsMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Balls"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Balls"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsBalls[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Balls"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Balls"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Balls"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsBalls[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Balls"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores tables for the current house from keys starting with "Tables", as set by Tables(),
	/// using the ItemsTables prefabs.
	/// </summary>
	void GetSavedTables()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsTables.Length; i++)
		{		

			// float.Parse throws on a malformed field, which ends this loader and every loader
			// that Start calls after it.
			int SavedMultiple = PlayerPrefs.GetInt("TablesMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Tables"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Tables"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsTables[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Tables"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Tables"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Tables"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsTables[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Tables"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores armchairs for the current house from keys starting with "ArmChairs", matching
	/// ArmChairs(), using the ItemsArmChairs prefabs.
	/// </summary>
	void GetSavedArmChairs()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsArmChairs.Length; i++)
		{		

			// The loop covers only ItemsArmChairs.Length indices, so saved entries for item
			// numbers beyond that array are never read.
			int SavedMultiple = PlayerPrefs.GetInt("ArmChairsMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("ArmChairs"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("ArmChairs"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsArmChairs[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "ArmChairs"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("ArmChairs"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("ArmChairs"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsArmChairs[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "ArmChairs"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores lockers for the current house from keys starting with "Lockers", matching
	/// Lockers(), using the ItemsLockers prefabs.
	/// </summary>
	void GetSavedLockers()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsLockers.Length; i++)
		{		

			// The house number is part of every key, so the lockers of house 1 and house 2 are
			// stored and restored independently, for example LockersMul0H1 and LockersMul0H2.
			int SavedMultiple = PlayerPrefs.GetInt("LockersMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Lockers"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Lockers"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsLockers[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Lockers"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Lockers"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Lockers"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsLockers[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Lockers"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores beds for the current house from keys starting with "Beds", matching Beds(), using
	/// the ItemsBeds prefabs.
	/// </summary>
	void GetSavedBeds()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsBeds.Length; i++)
		{		

			// Instances created from here are not parented, so each bed sits at the scene root at
			// its saved world pose.
			int SavedMultiple = PlayerPrefs.GetInt("BedsMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Beds"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Beds"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsBeds[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Beds"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Beds"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Beds"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsBeds[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Beds"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores curtains for the current house from keys starting with "Curtains", matching
	/// Curtains(), using the ItemsCurtains prefabs.
	/// </summary>
	void GetSavedCurtains()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsCurtains.Length; i++)
		{		

			// The inner loop below runs to the counter inclusive, so a counter of 1 tries two
			// curtain slots, copy 0 and copy 1.
			int SavedMultiple = PlayerPrefs.GetInt("CurtainsMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Curtains"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Curtains"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsCurtains[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Curtains"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Curtains"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Curtains"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsCurtains[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Curtains"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores TVs for the current house from keys starting with "Tvs", matching Tvs(), using the
	/// ItemsTvs prefabs.
	/// </summary>
	void GetSavedTvs()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsTvs.Length; i++)
		{		

			// Example: TvsMul2H1 = 1 restores TV 2 of house 1 from Tvs20H1 and Tvs21H1.
			int SavedMultiple = PlayerPrefs.GetInt("TvsMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Tvs"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Tvs"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsTvs[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Tvs"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Tvs"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Tvs"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsTvs[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Tvs"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores gym items for the current house. The prefix is "Gyms", with an s, because Gyms()
	/// sets CurPanel to that string; the prefabs come from ItemsGym.
	/// </summary>
	void GetSavedGym()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsGym.Length; i++)
		{		

			// The counter key is GymsMul plus index plus house, the same string
			// SetCurrentItemTrans builds when CurPanel is "Gyms".
			int SavedMultiple = PlayerPrefs.GetInt("GymsMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Gyms"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Gyms"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsGym[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Gyms"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Gyms"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Gyms"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsGym[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Gyms"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores bathroom items for the current house from keys starting with "Bathrooms", matching
	/// Bathrooms(), using the ItemsBathroom prefabs.
	/// </summary>
	void GetSavedBathrooms()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsBathroom.Length; i++)
		{		

			// The prefix is the CurPanel string "Bathrooms", not the array name, so renaming
			// either side alone would hide saved items.
			int SavedMultiple = PlayerPrefs.GetInt("BathroomsMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Bathrooms"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Bathrooms"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsBathroom[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Bathrooms"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Bathrooms"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Bathrooms"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsBathroom[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Bathrooms"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores bathtubs for the current house from keys starting with "Bathtubs", matching
	/// Bathtubs(), using the ItemsBathtub prefabs.
	/// </summary>
	void GetSavedBathtubs()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsBathtub.Length; i++)
		{		

			// A deleted bathtub leaves this counter in place; the HasKey test below skips its
			// missing slot.
			int SavedMultiple = PlayerPrefs.GetInt("BathtubsMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Bathtubs"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Bathtubs"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsBathtub[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Bathtubs"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Bathtubs"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Bathtubs"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsBathtub[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Bathtubs"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores benches for the current house from keys starting with "Benches", matching
	/// Benches(), using the ItemsBench prefabs.
	/// </summary>
	void GetSavedBenches()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsBench.Length; i++)
		{		

			// Example: BenchesMul0H1 = 0 with a stored Benches00H1 restores one bench through the
			// else branch.
			int SavedMultiple = PlayerPrefs.GetInt("BenchesMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Benches"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Benches"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsBench[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Benches"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Benches"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Benches"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsBench[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Benches"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores toilets for the current house from keys starting with "Toilets", matching
	/// Toilets(), using the ItemsToilet prefabs.
	/// </summary>
	void GetSavedToilets()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsToilet.Length; i++)
		{		

			// Each item index is handled on its own, so a missing or empty entry for one toilet
			// does not stop the others from loading.
			int SavedMultiple = PlayerPrefs.GetInt("ToiletsMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Toilets"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Toilets"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsToilet[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Toilets"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Toilets"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Toilets"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsToilet[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Toilets"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores shelves for the current house from keys starting with "Shelves", matching
	/// Shelves(), using the ItemsShelf prefabs.
	/// </summary>
	void GetSavedShelves()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsShelf.Length; i++)
		{		

			// The restored instance is named after its slot key, for example Shelves01H1, which is
			// the key a later move or delete writes.
			int SavedMultiple = PlayerPrefs.GetInt("ShelvesMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Shelves"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Shelves"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsShelf[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Shelves"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Shelves"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Shelves"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsShelf[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Shelves"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores doors for the current house from keys starting with "Doors", matching Doors(),
	/// using the ItemsDoor prefabs.
	/// </summary>
	void GetSavedDoors()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsDoor.Length; i++)
		{		

			// Doors are placed at their saved world pose like every other category; no
			// door-specific placement is applied.
			int SavedMultiple = PlayerPrefs.GetInt("DoorsMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Doors"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Doors"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsDoor[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Doors"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Doors"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Doors"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsDoor[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Doors"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores kitchens for the current house from keys starting with "Kitchens", matching
	/// Kitchens(), using the ItemsKitchen prefabs.
	/// </summary>
	void GetSavedKitchens()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsKitchen.Length; i++)
		{		

			// Counter semantics: missing or 0 means only slot 0; n means slots 0 through n.
			int SavedMultiple = PlayerPrefs.GetInt("KitchensMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Kitchens"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Kitchens"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsKitchen[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Kitchens"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Kitchens"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Kitchens"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsKitchen[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Kitchens"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores trees for the current house from keys starting with "Trees", which Trees() sets
	/// even though its panel field is PalmTreesPanel; the prefabs come from ItemsTree.
	/// </summary>
	void GetSavedTrees()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsTree.Length; i++)
		{		

			// Example: TreesMul0H3 = 2 restores tree 0 of house 3 from Trees00H3, Trees01H3 and
			// Trees02H3.
			int SavedMultiple = PlayerPrefs.GetInt("TreesMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Trees"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Trees"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsTree[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Trees"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Trees"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Trees"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsTree[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Trees"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores pillars for the current house from keys starting with "Pilars", matching Pilars(),
	/// using the ItemsPilar prefabs.
	/// </summary>
	void GetSavedPilars()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsPilar.Length; i++)
		{		

			// The spelling "Pilars" is part of the stored key, so it must stay identical here, in
			// Pilars() and in PurchaseWithDiamonds.
			int SavedMultiple = PlayerPrefs.GetInt("PilarsMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Pilars"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Pilars"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsPilar[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Pilars"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Pilars"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Pilars"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsPilar[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Pilars"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores swings for the current house from keys starting with "Swings", matching Swings(),
	/// using the ItemsSwing prefabs.
	/// </summary>
	void GetSavedSwings()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsSwing.Length; i++)
		{		

			// Only the current house's counters are read; swings saved under other house numbers
			// stay in PlayerPrefs untouched.
			int SavedMultiple = PlayerPrefs.GetInt("SwingsMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Swings"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Swings"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsSwing[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Swings"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Swings"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Swings"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsSwing[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Swings"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores wardrobes for the current house from keys starting with "Wadrobes", matching
	/// Wadrobes(), using the ItemsWadrobe prefabs.
	/// </summary>
	void GetSavedWadrobes()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsWadrobe.Length; i++)
		{		

			// As in every loader, this counter only bounds the scan; the slot keys themselves
			// decide what is created.
			int SavedMultiple = PlayerPrefs.GetInt("WadrobesMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Wadrobes"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Wadrobes"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsWadrobe[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Wadrobes"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Wadrobes"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Wadrobes"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsWadrobe[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Wadrobes"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}
	
	/// <summary>
	/// Restores windows for the current house from keys starting with "Windows", matching
	/// Windows(), using the ItemsWindow prefabs. It is the last loader Start calls.
	/// </summary>
	void GetSavedWindows()
	{
		SavedMutiples = 0;
		for (int i = 0; i < ItemsWindow.Length; i++)
		{		

			// Example: WindowsMul1H1 = 1 restores window 1 of house 1 from Windows10H1 and
			// Windows11H1.
			int SavedMultiple = PlayerPrefs.GetInt("WindowsMul"+i+"H"+CurChoosenHouse);
			
			if(SavedMultiple > 0)
			{
				for (int m = 0; m < SavedMultiple+1; m++)
				{
					if(PlayerPrefs.HasKey("Windows"+i+m+"H"+CurChoosenHouse))
					{
						char[] delimiterChars = { '(', ')', ','};
						string myString = PlayerPrefs.GetString("Windows"+i+m+"H"+CurChoosenHouse);
						string[] words = myString.Split(delimiterChars);
						
						float XPos = float.Parse(words[4]);
						float YPos = float.Parse(words[5]);
						float ZPos = float.Parse(words[6]);
						
						float XRot = float.Parse(words[8]);
						float YRot = float.Parse(words[9]);
						float ZRot = float.Parse(words[10]);
						float WRot = float.Parse(words[11]);
						
						Vector3 LastSavedItemPos;
						Quaternion LastSavedItemRot;
						
						LastSavedItemPos.x = XPos;
						LastSavedItemPos.y = YPos;
						LastSavedItemPos.z = ZPos;
						
						LastSavedItemRot.x = XRot;
						LastSavedItemRot.y = YRot;
						LastSavedItemRot.z = ZRot;
						LastSavedItemRot.w = WRot;
						
						GameObject GoSavedFood = (GameObject)Instantiate(ItemsWindow[i], LastSavedItemPos, LastSavedItemRot);
						GoSavedFood.transform.position = LastSavedItemPos;
						GoSavedFood.transform.rotation = LastSavedItemRot;
						GoSavedFood.name = "Windows"+i+m+"H"+CurChoosenHouse;
					}
				}
			}
			else
			{
				if(PlayerPrefs.HasKey("Windows"+i+SavedMutiples+"H"+CurChoosenHouse))
				{
					
					
					char[] delimiterChars = { '(', ')', ','};
					string myString = PlayerPrefs.GetString("Windows"+i+SavedMutiples+"H"+CurChoosenHouse);
					string[] words = myString.Split(delimiterChars);
					
					float XPos = float.Parse(words[4]);
					float YPos = float.Parse(words[5]);
					float ZPos = float.Parse(words[6]);
					
					float XRot = float.Parse(words[8]);
					float YRot = float.Parse(words[9]);
					float ZRot = float.Parse(words[10]);
					float WRot = float.Parse(words[11]);
					
					Vector3 LastSavedItemPos;
					Quaternion LastSavedItemRot;
					
					LastSavedItemPos.x = XPos;
					LastSavedItemPos.y = YPos;
					LastSavedItemPos.z = ZPos;
					
					LastSavedItemRot.x = XRot;
					LastSavedItemRot.y = YRot;
					LastSavedItemRot.z = ZRot;
					LastSavedItemRot.w = WRot;
					
					GameObject GoSavedFood = (GameObject)Instantiate(ItemsWindow[i], LastSavedItemPos, LastSavedItemRot);
					GoSavedFood.transform.position = LastSavedItemPos;
					GoSavedFood.transform.rotation = LastSavedItemRot;
					GoSavedFood.name = "Windows"+i+SavedMutiples+"H"+CurChoosenHouse;
				}
			}
		}
	}

	
	/// <summary>
	/// Shop button handler for sofas. The name of CurFoodGO is the item index, and the name of its
	/// first child transform is the coin price. With enough coins it charges, saves the balance,
	/// spawns the dragable prefab in the camera rig, wires its OK and cancel scripts back to this
	/// controller and hides the shop UI; otherwise it opens the shortfall dialog priced in
	/// diamonds. Both outcomes set CurrentlyGrabbingItem, and CurItem and CurPrice stay set for
	/// SetCurrentItemTrans, RefundCurrentItem and PurchaseWithDiamonds.
	/// </summary>
	public void PurchaseSofas(GameObject CurFoodGO)
	{
		// Ignored entirely while an item is held or the shortfall dialog is open, so those states
		// cannot be stacked.
		if(CurrentlyGrabbingItem)
			return;
		
		// int.Parse throws on a non-numeric name and the method stops before coins or UI change.
		// If only the price parse below fails, CurItem already holds the new index.
		CurItem = int.Parse(CurFoodGO.name);
		// GetComponentsInChildren lists the object itself first, so index 1 is the first active
		// descendant in depth-first order; the button needs such a child named with its price.
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		// Example: a price of 250 gives 25 diamonds and 19 gives 1; 5 gives 0, which the next
		// check raises to 1.
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		// An equal balance is enough: 250 coins buy a 250-coin item and leave 0.
		if(mycash >= CurPrice)
		{
			// Coins are deducted and saved now, before placement is confirmed. RefundCurrentItem
			// is the counterpart that returns CurPrice.
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			// DragableSofas[CurItem] must exist. The prefab's own pose is passed to Instantiate
			// and then replaced by the rig-local pose below.
			GameObject GoGrab = (GameObject)Instantiate(DragableSofas[CurItem],DragableSofas[CurItem].transform.position,DragableSofas[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			// Parenting to the camera rig makes the item follow the rig until placement.
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            // The prefab must contain OnClickPurchasedCancel and OnClickPurchasedOk among its
            // children; both get this controller as their callback target.
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(SofasPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			// Also plays the click and closes every category panel, including the one just hidden.
			TurnAllPanelsOff();
		}
		else
		{
			// The diamond alternative shows NotEnoughCoinsDiamonAmount; CurItem and CurPanel are
			// left as they are for PurchaseWithDiamonds.
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
			// Setting the lock here blocks touches and further purchases until
			// CloseNotEnoughCoinsPanel, CloseNotEnouchDiamondsPanel or another release method
			// clears it.
			CurrentlyGrabbingItem = true;
		}
	}
	
	/// <summary>
	/// Same flow as PurchaseSofas for plants: the index selects from DragablePlants and PlantsPanel
	/// is hidden. The diamond price is computed after the log line, which changes nothing.
	/// </summary>
	public void PurchasePlants(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		// Example: a plant priced at 120 coins offers the diamond route at 12 diamonds.
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			GameObject GoGrab = (GameObject)Instantiate(DragablePlants[CurItem],DragablePlants[CurItem].transform.position,DragablePlants[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(PlantsPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
			CurrentlyGrabbingItem = true;
		}
	}
	
	/// <summary>
	/// Chair purchase. Unlike PurchaseSofas there is no early return: the grab flag is tested
	/// together with the balance, so while an item is held this method still parses the button and
	/// updates CurItem, CurPrice and the diamond price, then takes the shortfall branch.
	/// </summary>
	public void PurchaseChairs(GameObject CurFoodGO)
	{
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		// Both conditions must hold to buy: for example, 300 coins and no held item buy a 300-coin
		// chair; with an item held, the dialog below opens instead.
		if(mycash >= CurPrice && !CurrentlyGrabbingItem)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			GameObject GoGrab = (GameObject)Instantiate(DragableChairs[CurItem],DragableChairs[CurItem].transform.position,DragableChairs[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(ChairsPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
			CurrentlyGrabbingItem = true;
		}
	}
	
	/// <summary>
	/// Ball purchase. It follows the same combined test as PurchaseChairs and also advances the
	/// tutorial on the first attempt, whether or not the purchase succeeds.
	/// </summary>
	public void PurchaseBalls(GameObject CurFoodGO)
	{
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		
		// The first call hides the buy-ball hint and saves TutorialHandBuyBall, which Start reads
		// to keep both hints hidden in later sessions.
		if(!PlayerPrefs.HasKey("TutorialHandBuyBall"))
		{
			NGUITools.SetActive(TutorialHandBuyBall, false);
			PlayerPrefs.SetInt("TutorialHandBuyBall", 0);
		}
		
		// As in PurchaseChairs, a held item sends this call to the shortfall branch even when
		// coins suffice.
		if(mycash >= CurPrice && !CurrentlyGrabbingItem)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			GameObject GoGrab = (GameObject)Instantiate(DragableBalls[CurItem],DragableBalls[CurItem].transform.position,DragableBalls[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(BallsPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			CurrentlyGrabbingItem = true;
			MyAudio.PlayOneShot(wrongclick);
		}
	}
	
	/// <summary>
	/// Table purchase, with the grab flag combined into the coin test as in PurchaseChairs; the
	/// prefab comes from DragableTables and TablesPanel is hidden.
	/// </summary>
	public void PurchaseTables(GameObject CurFoodGO)
	{
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		// Example: 90 coins against an 80-coin table leaves 10 coins, saved under MyCoins at once.
		if(mycash >= CurPrice && !CurrentlyGrabbingItem)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			GameObject GoGrab = (GameObject)Instantiate(DragableTables[CurItem],DragableTables[CurItem].transform.position,DragableTables[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(TablesPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
			CurrentlyGrabbingItem = true;
		}
	}
	
	/// <summary>
	/// Armchair purchase with the early-return guard of PurchaseSofas; the prefab comes from
	/// DragableArmChairs and ArmChairsPanel is hidden.
	/// </summary>
	public void PurchaseArmChairs(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		// A 400-coin armchair with 399 coins goes to the dialog offering it for 40 diamonds.
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			GameObject GoGrab = (GameObject)Instantiate(DragableArmChairs[CurItem],DragableArmChairs[CurItem].transform.position,DragableArmChairs[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(ArmChairsPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
			CurrentlyGrabbingItem = true;
		}
	}
	
	/// <summary>
	/// Locker purchase following the PurchaseSofas flow; the prefab comes from DragableLockers and
	/// LockersPanel is hidden.
	/// </summary>
	public void PurchaseLockers(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			// The index comes from the button name, so the buttons in the locker panel must be
			// named 0, 1, 2 and so on, in the order of DragableLockers.
			GameObject GoGrab = (GameObject)Instantiate(DragableLockers[CurItem],DragableLockers[CurItem].transform.position,DragableLockers[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(LockersPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
			CurrentlyGrabbingItem = true;
		}
	}
	
	/// <summary>
	/// Bed purchase following the PurchaseSofas flow; the prefab comes from DragableBeds and
	/// BedsPanel is hidden.
	/// </summary>
	public void PurchaseBeds(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		// Integer division rounds down: a 159-coin bed offers 15 diamonds.
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			GameObject GoGrab = (GameObject)Instantiate(DragableBeds[CurItem],DragableBeds[CurItem].transform.position,DragableBeds[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(BedsPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
			CurrentlyGrabbingItem = true;
		}
	}
	
	/// <summary>
	/// Curtain purchase following the PurchaseSofas flow, with the prefab taken from
	/// DragableCurtains.
	/// </summary>
	public void PurchaseCurtains(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			// CurItem indexes DragableCurtains, while the save key later uses CurPanel, so the
			// curtain category button must have set CurPanel to "Curtains" first.
			GameObject GoGrab = (GameObject)Instantiate(DragableCurtains[CurItem],DragableCurtains[CurItem].transform.position,DragableCurtains[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(SofasPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
			CurrentlyGrabbingItem = true;
		}
	}
	
	/// <summary>
	/// TV purchase following the PurchaseSofas flow; the prefab comes from DragableTvs and TvsPanel
	/// is hidden.
	/// </summary>
	public void PurchaseTvs(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		// Example: a 35-coin TV offers the diamond route for 3 diamonds.
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			GameObject GoGrab = (GameObject)Instantiate(DragableTvs[CurItem],DragableTvs[CurItem].transform.position,DragableTvs[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(TvsPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
			CurrentlyGrabbingItem = true;
		}
	}
	
	/// <summary>
	/// Gym item purchase following the PurchaseSofas flow; the prefab comes from DragableGym and
	/// GymPanel is hidden.
	/// </summary>
	public void PurchaseGym(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			// The spawned item is saved later under the prefix "Gyms", because that is what Gyms()
			// put in CurPanel.
			GameObject GoGrab = (GameObject)Instantiate(DragableGym[CurItem],DragableGym[CurItem].transform.position,DragableGym[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(GymPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
			CurrentlyGrabbingItem = true;
		}
	}
	
	/// <summary>
	/// Bathroom item purchase following the PurchaseSofas flow; the prefab comes from
	/// DragableBathroom and BathRoomsPanel is hidden.
	/// </summary>
	public void PurchaseBathroom(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		// The balance check uses the in-memory mycash, which Start loaded from MyCoins and every
		// purchase and refund keep in step.
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			GameObject GoGrab = (GameObject)Instantiate(DragableBathroom[CurItem],DragableBathroom[CurItem].transform.position,DragableBathroom[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(BathRoomsPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
			CurrentlyGrabbingItem = true;
		}
	}
	
	/// <summary>
	/// Bathtub purchase following the PurchaseSofas flow; the prefab comes from DragableBathtub and
	/// BathTubsPanel is hidden.
	/// </summary>
	public void PurchaseBathtub(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			GameObject GoGrab = (GameObject)Instantiate(DragableBathtub[CurItem],DragableBathtub[CurItem].transform.position,DragableBathtub[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			// This is the same local placement used for every purchased item, so all purchases
			// appear at one spot in the rig.
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(BathTubsPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
			CurrentlyGrabbingItem = true;
		}
	}
	
	/// <summary>
	/// Bench purchase following the PurchaseSofas flow; the prefab comes from DragableBench and
	/// BenchesPanel is hidden.
	/// </summary>
	public void PurchaseBench(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		// A price below 10 coins still costs 1 diamond because of the floor applied next.
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			GameObject GoGrab = (GameObject)Instantiate(DragableBench[CurItem],DragableBench[CurItem].transform.position,DragableBench[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(BenchesPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
			CurrentlyGrabbingItem = true;
		}
	}
	
	/// <summary>
	/// Toilet purchase following the PurchaseSofas flow; the prefab comes from DragableToilet and
	/// ToiletsPanel is hidden.
	/// </summary>
	public void PurchaseToilet(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			// CurGrabObj now refers to the new purchase, replacing any placed item touched
			// earlier.
			GameObject GoGrab = (GameObject)Instantiate(DragableToilet[CurItem],DragableToilet[CurItem].transform.position,DragableToilet[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(ToiletsPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
			CurrentlyGrabbingItem = true;
		}
	}
	
	/// <summary>
	/// Shelf purchase following the PurchaseSofas flow; the prefab comes from DragableShelf and
	/// ShelvesPanel is hidden.
	/// </summary>
	public void PurchaseShelf(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			GameObject GoGrab = (GameObject)Instantiate(DragableShelf[CurItem],DragableShelf[CurItem].transform.position,DragableShelf[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(ShelvesPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			// The lock is set before the label and sound here; the resulting state is the same as
			// in the other Purchase methods.
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			CurrentlyGrabbingItem = true;
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
		}
	}
	
	/// <summary>
	/// Door purchase following the PurchaseSofas flow; the prefab comes from DragableDoor and
	/// DoorsPanel is hidden.
	/// </summary>
	public void PurchaseDoor(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			// Doors are spawned and placed like any other furniture; nothing here ties them to a
			// wall.
			GameObject GoGrab = (GameObject)Instantiate(DragableDoor[CurItem],DragableDoor[CurItem].transform.position,DragableDoor[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(DoorsPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			CurrentlyGrabbingItem = true;
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
		}
	}
	
	/// <summary>
	/// Kitchen purchase following the PurchaseSofas flow; the prefab comes from DragableKitchen and
	/// KitchensPanel is hidden.
	/// </summary>
	public void PurchaseKitchen(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		// Example: a 1000-coin kitchen offers the diamond route for 100 diamonds.
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			GameObject GoGrab = (GameObject)Instantiate(DragableKitchen[CurItem],DragableKitchen[CurItem].transform.position,DragableKitchen[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(KitchensPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			CurrentlyGrabbingItem = true;
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
		}
	}
	
	/// <summary>
	/// Tree purchase following the PurchaseSofas flow; the prefab comes from DragableTree.
	/// </summary>
	public void PurchaseTree(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			GameObject GoGrab = (GameObject)Instantiate(DragableTree[CurItem],DragableTree[CurItem].transform.position,DragableTree[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			// The tree category's panel field is PalmTreesPanel, while its key prefix is "Trees".
			NGUITools.SetActive(PalmTreesPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			CurrentlyGrabbingItem = true;
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
		}
	}
	
	/// <summary>
	/// Pillar purchase following the PurchaseSofas flow; the prefab comes from DragablePilar and
	/// PilarsPanel is hidden.
	/// </summary>
	public void PurchasePilar(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		// Coins are checked and charged only once per call, so a double tap is absorbed by the
		// early return the second time.
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			GameObject GoGrab = (GameObject)Instantiate(DragablePilar[CurItem],DragablePilar[CurItem].transform.position,DragablePilar[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(PilarsPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			CurrentlyGrabbingItem = true;
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
		}
	}
	
	/// <summary>
	/// Swing purchase following the PurchaseSofas flow; the prefab comes from DragableSwing and
	/// SwingsPanel is hidden.
	/// </summary>
	public void PurchaseSwing(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			// The new instance's OK and cancel scripts call back into this controller, which still
			// holds this swing's CurItem and CurPrice.
			GameObject GoGrab = (GameObject)Instantiate(DragableSwing[CurItem],DragableSwing[CurItem].transform.position,DragableSwing[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(SwingsPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			CurrentlyGrabbingItem = true;
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
		}
	}
	
	/// <summary>
	/// Wardrobe purchase following the PurchaseSofas flow; the prefab comes from DragableWadrobe
	/// and WadrobesPanel is hidden.
	/// </summary>
	public void PurchaseWadrobe(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			// DragableWadrobe and ItemsWadrobe must share the same item order, because the saved
			// index is used with ItemsWadrobe on reload.
			GameObject GoGrab = (GameObject)Instantiate(DragableWadrobe[CurItem],DragableWadrobe[CurItem].transform.position,DragableWadrobe[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(WadrobesPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			CurrentlyGrabbingItem = true;
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
		}
	}
	
	/// <summary>
	/// Window purchase following the PurchaseSofas flow; the prefab comes from DragableWindow and
	/// WindowsPanel is hidden.
	/// </summary>
	public void PurchaseWindow(GameObject CurFoodGO)
	{
		if(CurrentlyGrabbingItem)
			return;
		
		CurItem = int.Parse(CurFoodGO.name);
		Transform priceHolder = CurFoodGO.GetComponentsInChildren<Transform>()[1];
		CurPrice = int.Parse(priceHolder.name);
		
		NotEnoughCoinsDiamonAmount = CurPrice/10;
		if(NotEnoughCoinsDiamonAmount < 1)
		{
			NotEnoughCoinsDiamonAmount = 1;
		}
		
		print("CurItem: "+CurItem+"  CurPrice: "+CurPrice);
		
		if(mycash >= CurPrice)
		{
			mycash = mycash - CurPrice;
			
			PlayerPrefs.SetInt("MyCoins", mycash);
			mycashgui.text = ""+mycash;
			BuyDiamondsCoinsLable.text = "" + mycash;
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			GameObject GoGrab = (GameObject)Instantiate(DragableWindow[CurItem],DragableWindow[CurItem].transform.position,DragableWindow[CurItem].transform.rotation);
			CurGrabObj = GoGrab.transform;
			GoGrab.transform.parent = ThisCamera.transform.parent;
			GoGrab.transform.localPosition = new Vector3(0,-2512,0);
			GoGrab.transform.localRotation = Quaternion.Euler(-90,0,0);
			GoGrab.transform.localScale = new Vector3(1,1,1);
			
            OnClickPurchasedCancel CancelScript = GoGrab.GetComponentInChildren<OnClickPurchasedCancel>();
            CancelScript.CurDogHouseController = this;
			
			OnClickPurchasedOk OkScript = GoGrab.GetComponentInChildren<OnClickPurchasedOk>();
            OkScript.CurDogHouseController = this;
			
			NGUITools.SetActive(WindowsPanel, false);
			NGUITools.SetActive(ItemButtons, false);
			CurrentlyGrabbingItem = true;
			
			TurnAllPanelsOff();
		}
		else
		{
			// On a shortfall the window's index and price remain set, so the diamond route can
			// spawn DragableWindow[CurItem].
			NGUITools.SetActive(NotEnoughCoinsPanel, true);
			CurrentlyGrabbingItem = true;
			NotEnoughCoinsDiamondLabel.text = ""+NotEnoughCoinsDiamonAmount;
			MyAudio.PlayOneShot(wrongclick);
		}
	}
	
	/// <summary>
	/// Buys the item last tried with coins, paying diamonds instead. It charges
	/// NotEnoughCoinsDiamonAmount, then uses CurPanel to pick the category's Dragable array and
	/// CurItem as the index, so both must still describe the item from the last Purchase call. The
	/// spawned object is set up by CurItemOkayPurchaseWithDiamonds like a coin purchase, and coins
	/// are not touched.
	/// </summary>
	public void PurchaseWithDiamonds()
	{
		// Example: 30 diamonds against a price of 25 leave 5; 20 diamonds open
		// NotEnoughDiamondsPanel instead.
		if(MyDiamonds >= NotEnoughCoinsDiamonAmount)
		{
			MyDiamonds -= NotEnoughCoinsDiamonAmount;
			MyDiamondsLabel.text = ""+MyDiamonds;
			PurchaseDiamondsLabel.text = ""+MyDiamonds;
			
			// The new balance is saved before the object is spawned, so it persists even if the
			// scene is left before placement.
			PlayerPrefs.SetInt("MyDiamonds", MyDiamonds);
			
			
			MyAudio.PlayOneShot(PurchaseItemDoneSound);
			
			print("CurPanel: "+CurPanel);
			// These strings must equal the ones the category methods assign; with no match, the
			// charge still happens but nothing is spawned.
			if(CurPanel == "Sofas")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableSofas[CurItem],DragableSofas[CurItem].transform.position,DragableSofas[CurItem].transform.rotation);
				
				NGUITools.SetActive(SofasPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Plants")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragablePlants[CurItem],DragablePlants[CurItem].transform.position,DragablePlants[CurItem].transform.rotation);
				
				NGUITools.SetActive(PlantsPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Chairs")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableChairs[CurItem],DragableChairs[CurItem].transform.position,DragableChairs[CurItem].transform.rotation);
				
				NGUITools.SetActive(ChairsPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Balls")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableBalls[CurItem],DragableBalls[CurItem].transform.position,DragableBalls[CurItem].transform.rotation);
				
				NGUITools.SetActive(BallsPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Tables")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableTables[CurItem],DragableTables[CurItem].transform.position,DragableTables[CurItem].transform.rotation);
				
				NGUITools.SetActive(TablesPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "ArmChairs")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableArmChairs[CurItem],DragableArmChairs[CurItem].transform.position,DragableArmChairs[CurItem].transform.rotation);
				
				NGUITools.SetActive(ArmChairsPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Lockers")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableLockers[CurItem],DragableLockers[CurItem].transform.position,DragableLockers[CurItem].transform.rotation);
				
				NGUITools.SetActive(LockersPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Beds")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableBeds[CurItem],DragableBeds[CurItem].transform.position,DragableBeds[CurItem].transform.rotation);
				
				NGUITools.SetActive(BedsPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Curtains")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableCurtains[CurItem],DragableCurtains[CurItem].transform.position,DragableCurtains[CurItem].transform.rotation);
				
				NGUITools.SetActive(CurtainsPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Tvs")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableTvs[CurItem],DragableTvs[CurItem].transform.position,DragableTvs[CurItem].transform.rotation);
				
				NGUITools.SetActive(TvsPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Gyms")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableGym[CurItem],DragableGym[CurItem].transform.position,DragableGym[CurItem].transform.rotation);
				
				NGUITools.SetActive(GymPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Bathrooms")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableBathroom[CurItem],DragableBathroom[CurItem].transform.position,DragableBathroom[CurItem].transform.rotation);
				
				NGUITools.SetActive(BathRoomsPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Bathtubs")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableBathtub[CurItem],DragableBathtub[CurItem].transform.position,DragableBathtub[CurItem].transform.rotation);
				
				NGUITools.SetActive(BathTubsPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Benches")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableBench[CurItem],DragableBench[CurItem].transform.position,DragableBench[CurItem].transform.rotation);
				
				NGUITools.SetActive(BenchesPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Toilets")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableToilet[CurItem],DragableToilet[CurItem].transform.position,DragableToilet[CurItem].transform.rotation);
				
				NGUITools.SetActive(ToiletsPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Shelves")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableShelf[CurItem],DragableShelf[CurItem].transform.position,DragableShelf[CurItem].transform.rotation);
				
				NGUITools.SetActive(ShelvesPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Doors")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableDoor[CurItem],DragableDoor[CurItem].transform.position,DragableDoor[CurItem].transform.rotation);
				
				NGUITools.SetActive(DoorsPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Kitchens")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableKitchen[CurItem],DragableKitchen[CurItem].transform.position,DragableKitchen[CurItem].transform.rotation);
				
				NGUITools.SetActive(KitchensPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Trees")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableTree[CurItem],DragableTree[CurItem].transform.position,DragableTree[CurItem].transform.rotation);
				
				NGUITools.SetActive(PalmTreesPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Pilars")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragablePilar[CurItem],DragablePilar[CurItem].transform.position,DragablePilar[CurItem].transform.rotation);
				
				NGUITools.SetActive(PilarsPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Swings")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableSwing[CurItem],DragableSwing[CurItem].transform.position,DragableSwing[CurItem].transform.rotation);
				
				NGUITools.SetActive(SwingsPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Wadrobes")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableWadrobe[CurItem],DragableWadrobe[CurItem].transform.position,DragableWadrobe[CurItem].transform.rotation);
				
				NGUITools.SetActive(WadrobesPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			else if(CurPanel == "Windows")
			{
				GameObject GoGrab = (GameObject)Instantiate(DragableWindow[CurItem],DragableWindow[CurItem].transform.position,DragableWindow[CurItem].transform.rotation);
				
				NGUITools.SetActive(WindowsPanel, false);
				
				CurItemOkayPurchaseWithDiamonds(GoGrab);
			}
			
			// Closes the coin shortfall dialog once the item is in the rig; the lock stays set
			// from the shortfall branch.
			NGUITools.SetActive(NotEnoughCoinsPanel, false);
		}
		else
		{
			// The coin dialog is swapped for the diamond shortfall dialog. The lock stays set
			// until CloseNotEnouchDiamondsPanel or CloseBuyDiamondsPanel clears it.
			NGUITools.SetActive(NotEnoughCoinsPanel, false);
			NGUITools.SetActive(NotEnoughDiamondsPanel, true);
		}
	}
	
	/// <summary>
	/// Moves from the diamond shortfall dialog to the pack shop. The lock stays set, so touches
	/// stay blocked while the shop is open.
	/// </summary>
	public void OpenBuyDiamondsPanel()
	{
		NGUITools.SetActive(NotEnoughDiamondsPanel, false);
		TurnAllPanelsOff();
		NGUITools.SetActive(BuyDiamondsPanel, true);
	}
	
	/// <summary>
	/// Leaves the pack shop, restores the category bar and releases the lock.
	/// </summary>
	public void CloseBuyDiamondsPanel()
	{
		NGUITools.SetActive(BuyDiamondsPanel, false);
		NGUITools.SetActive(ItemButtons, true);
		CurrentlyGrabbingItem = false;
	}
	
	/// <summary>
	/// Closes the diamond shortfall dialog and releases the lock; the category bar is not shown
	/// again here.
	/// </summary>
	public void CloseNotEnouchDiamondsPanel()
	{
		NGUITools.SetActive(NotEnoughDiamondsPanel, false);
		CurrentlyGrabbingItem = false;
	}
	
	/// <summary>
	/// Shared setup for a diamond purchase: the same rig parenting, local pose, OK and cancel
	/// wiring, hidden bar and lock as the coin Purchase methods. CurGrabObj becomes the new
	/// instance.
	/// </summary>
	void CurItemOkayPurchaseWithDiamonds(GameObject CurInsItem)
	{
		CurGrabObj = CurInsItem.transform;
		CurInsItem.transform.parent = ThisCamera.transform.parent;
		CurInsItem.transform.localPosition = new Vector3(0,-2512,0);
		CurInsItem.transform.localRotation = Quaternion.Euler(-90,0,0);
		CurInsItem.transform.localScale = new Vector3(1,1,1);
		
        OnClickPurchasedCancel CancelScript = CurInsItem.GetComponentInChildren<OnClickPurchasedCancel>();
        CancelScript.CurDogHouseController = this;
		
		OnClickPurchasedOk OkScript = CurInsItem.GetComponentInChildren<OnClickPurchasedOk>();
        OkScript.CurDogHouseController = this;
		
		NGUITools.SetActive(ItemButtons, false);
		CurrentlyGrabbingItem = true;
		
		TurnAllPanelsOff();
	}
	
	/// <summary>
	/// Opens the sofa shop. Setting CurPanel to "Sofas" makes SetCurrentItemTrans write keys that
	/// GetSavedSofas reads, and routes PurchaseWithDiamonds to DragableSofas. Volume is set back to
	/// 1 before the click plays.
	/// </summary>
	public void Sofas()
	{
		CurPanel = "Sofas";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(SofasPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the plant shop; "Plants" is the prefix GetSavedPlants reads and the branch
	/// PurchaseWithDiamonds tests.
	/// </summary>
	public void Plants()
	{
		CurPanel = "Plants";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(PlantsPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the chair shop and sets the "Chairs" prefix used by GetSavedChairs.
	/// </summary>
	public void Chairs()
	{
		CurPanel = "Chairs";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(ChairsPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the ball shop and sets the "Balls" prefix; the first opening also advances the
	/// tutorial hand.
	/// </summary>
	public void Balls()
	{
		CurPanel = "Balls";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(BallsPanel, true);
		NGUITools.SetActive(ItemButtons, false);
		
		// Saves TutorialHandShowBalls only once, so later openings leave the hints alone and Start
		// shows the buy-ball hint on the next session until a ball purchase is attempted.
		if(!PlayerPrefs.HasKey("TutorialHandShowBalls"))
		{
			NGUITools.SetActive(TutorialHandShowBalls, false);
			NGUITools.SetActive(TutorialHandBuyBall, true);
			PlayerPrefs.SetInt("TutorialHandShowBalls", 0);
		}
	}
	
	/// <summary>
	/// Opens the table shop and sets the "Tables" prefix used by GetSavedTables.
	/// </summary>
	public void Tables()
	{
		CurPanel = "Tables";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(TablesPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the armchair shop and sets the "ArmChairs" prefix used by GetSavedArmChairs.
	/// </summary>
	public void ArmChairs()
	{
		CurPanel = "ArmChairs";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(ArmChairsPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the locker shop and sets the "Lockers" prefix used by GetSavedLockers.
	/// </summary>
	public void Lockers()
	{
		CurPanel = "Lockers";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(LockersPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the bed shop and sets the "Beds" prefix used by GetSavedBeds.
	/// </summary>
	public void Beds()
	{
		CurPanel = "Beds";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(BedsPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the curtain shop and sets the "Curtains" prefix used by GetSavedCurtains.
	/// </summary>
	public void Curtains()
	{
		CurPanel = "Curtains";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(CurtainsPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the TV shop and sets the "Tvs" prefix used by GetSavedTvs.
	/// </summary>
	public void Tvs()
	{
		CurPanel = "Tvs";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(TvsPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the gym shop and sets "Gyms", the prefix GetSavedGym reads, even though the arrays are
	/// named ItemsGym and DragableGym.
	/// </summary>
	public void Gyms()
	{
		CurPanel = "Gyms";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(GymPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the bathroom shop and sets the "Bathrooms" prefix used by GetSavedBathrooms.
	/// </summary>
	public void Bathrooms()
	{
		CurPanel = "Bathrooms";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(BathRoomsPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the bathtub shop and sets the "Bathtubs" prefix used by GetSavedBathtubs.
	/// </summary>
	public void Bathtubs()
	{
		CurPanel = "Bathtubs";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(BathTubsPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the bench shop and sets the "Benches" prefix used by GetSavedBenches.
	/// </summary>
	public void Benches()
	{
		CurPanel = "Benches";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(BenchesPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the toilet shop and sets the "Toilets" prefix used by GetSavedToilets.
	/// </summary>
	public void Toilets()
	{
		CurPanel = "Toilets";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(ToiletsPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the shelf shop and sets the "Shelves" prefix used by GetSavedShelves.
	/// </summary>
	public void Shelves()
	{
		CurPanel = "Shelves";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(ShelvesPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the door shop and sets the "Doors" prefix used by GetSavedDoors.
	/// </summary>
	public void Doors()
	{
		CurPanel = "Doors";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(DoorsPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the kitchen shop and sets the "Kitchens" prefix used by GetSavedKitchens.
	/// </summary>
	public void Kitchens()
	{
		CurPanel = "Kitchens";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(KitchensPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the tree shop, shown in PalmTreesPanel, and sets the "Trees" prefix used by
	/// GetSavedTrees.
	/// </summary>
	public void Trees()
	{
		CurPanel = "Trees";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(PalmTreesPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the pillar shop and sets the "Pilars" prefix used by GetSavedPilars.
	/// </summary>
	public void Pilars()
	{
		CurPanel = "Pilars";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(PilarsPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the swing shop and sets the "Swings" prefix used by GetSavedSwings.
	/// </summary>
	public void Swings()
	{
		CurPanel = "Swings";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(SwingsPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the wardrobe shop and sets the "Wadrobes" prefix used by GetSavedWadrobes.
	/// </summary>
	public void Wadrobes()
	{
		CurPanel = "Wadrobes";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(WadrobesPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Opens the window shop and sets the "Windows" prefix used by GetSavedWindows.
	/// </summary>
	public void Windows()
	{
		CurPanel = "Windows";
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		TurnAllPanelsOff();
		NGUITools.SetActive(WindowsPanel, true);
		NGUITools.SetActive(ItemButtons, false);
	}
	
	/// <summary>
	/// Hides all 23 category panels and plays the click. It is called by each category method, the
	/// purchase paths, the grab handler, OpenBuyDiamondsPanel and the screenshot, so the click
	/// sound comes with each of them.
	/// </summary>
	public void TurnAllPanelsOff()
	{
		MyAudio.PlayOneShot(click);
		NGUITools.SetActive(SofasPanel, false);
		NGUITools.SetActive(ArmChairsPanel, false);
		NGUITools.SetActive(BathRoomsPanel, false);
		NGUITools.SetActive(BathTubsPanel, false);
		NGUITools.SetActive(BallsPanel, false);
		NGUITools.SetActive(BedsPanel, false);
		NGUITools.SetActive(BenchesPanel, false);
		NGUITools.SetActive(ToiletsPanel, false);
		NGUITools.SetActive(ChairsPanel, false);
		NGUITools.SetActive(CurtainsPanel, false);
		NGUITools.SetActive(KitchensPanel, false);
		NGUITools.SetActive(LockersPanel, false);
		NGUITools.SetActive(PalmTreesPanel, false);
		NGUITools.SetActive(PilarsPanel, false);
		NGUITools.SetActive(PlantsPanel, false);
		NGUITools.SetActive(ShelvesPanel, false);
		NGUITools.SetActive(SwingsPanel, false);
		NGUITools.SetActive(TablesPanel, false);
		NGUITools.SetActive(GymPanel, false);
		NGUITools.SetActive(TvsPanel, false);
		NGUITools.SetActive(WadrobesPanel, false);
		NGUITools.SetActive(WindowsPanel, false);
		NGUITools.SetActive(DoorsPanel, false);
	}
	
	/// <summary>
	/// Logs each product detail returned by the inventory query. Nothing is stored, so prices shown
	/// in the UI do not come from here.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		for( int i = 0, count = skus.Count; i < count; i++ )
		{
			GoogleSkuInfo sku = skus[i];
			Debug.Log("queryInventorySucceededEvent cur sku: " + sku);
		}
	}
	
	/// <summary>
	/// Logs the failure only; Buy does not depend on the inventory query.
	/// </summary>
	void queryInventoryFailedEvent( string error )
	{
		Debug.Log( "queryInventoryFailedEvent: " + error );
	}
	
	/// <summary>
	/// Pack button: the product id becomes mypup80, and a success adds 80 diamonds.
	/// </summary>
	public void Buying80()
	{
		BuyingDiamondAmount = 80;
		Buy();
	}
	
	/// <summary>
	/// Pack button: the product id becomes mypup500, and a success adds 500 diamonds.
	/// </summary>
	public void Buying500()
	{
		BuyingDiamondAmount = 500;
		Buy();
	}
	
	/// <summary>
	/// Pack button: the product id becomes mypup1200, and a success adds 1200 diamonds.
	/// </summary>
	public void Buying1200()
	{
		BuyingDiamondAmount = 1200;
		Buy();
	}
	
	/// <summary>
	/// Pack button: the product id becomes mypup2500, and a success adds 2500 diamonds.
	/// </summary>
	public void Buying2500()
	{
		BuyingDiamondAmount = 2500;
		Buy();
	}
	
	/// <summary>
	/// Pack button: the product id becomes mypup6500, and a success adds 6500 diamonds.
	/// </summary>
	public void Buying6500()
	{
		BuyingDiamondAmount = 6500;
		Buy();
	}
	
	/// <summary>
	/// Pack button: the product id becomes mypup14000, and a success adds 14000 diamonds.
	/// </summary>
	public void Buying14000()
	{
		BuyingDiamondAmount = 14000;
		Buy();
	}
	
	/// <summary>
	/// Starts a Google Play purchase for BuyingDiamondAmount. It needs both the billing flag from
	/// billingSupportedEvent and the connection flag from Start; otherwise it shows a 5-second "not
	/// connected" message and nothing else changes.
	/// </summary>
	public void Buy()
	{
		if(canMakePayments && CanPurchase)
		{
			// The 30-second timeout and the processing flag are set before the request, so Update
			// can recover if no callback ever arrives.
			timeout = Time.time + 30.0f;
			processing = true;
			
			// The status popup is due to hide after 5 seconds, but Update leaves it up while
			// processing is true.
			timer = Time.time + 5f;
			messagelabel.text = "Processing, Please Wait...";
			NGUITools.SetActive(internetmessage, true);
			
			GoogleIAB.purchaseProduct("mypup"+BuyingDiamondAmount);
			
			// The same id is kept for consumeProduct after success.
			productIdentifier1 = "mypup"+BuyingDiamondAmount;
			
			// Hides the pack shop, the menu button and the add-diamonds button, so those buttons
			// cannot start another purchase or leave the scene until allon restores them.
			alloff();
		}
		else
		{
			timer = Time.time + 5f;
			messagelabel.text = "Not connected to the internet, try again!";
			NGUITools.SetActive(internetmessage, true);
		}
	}
	
	/// <summary>
	/// Credits diamonds only for a purchase this component is still waiting on. The amount credited
	/// is the one recorded by Buy, not a value read from purchase. After crediting, the product is
	/// consumed so the same pack can be bought again.
	/// </summary>
	void purchaseSucceededEvent(GooglePurchase purchase)
	{
		if(processing)
		{
			timer = Time.time + 5f;
			messagelabel.text = "Success, Got "+BuyingDiamondAmount+" Diamonds";
			NGUITools.SetActive(internetmessage, true);
			// Example: 40 diamonds plus a 500 pack gives 540, saved under MyDiamonds and shown on
			// both labels.
			MyDiamonds += BuyingDiamondAmount;
			
			PlayerPrefs.SetInt("MyDiamonds", MyDiamonds);
			MyDiamondsLabel.text = ""+MyDiamonds;
			PurchaseDiamondsLabel.text = ""+MyDiamonds;
			
			// Consumes the id stored by Buy; the result arrives through
			// consumePurchaseSucceededEvent or consumePurchaseFailedEvent, which only log.
			GoogleIAB.consumeProduct(productIdentifier1);
			
			MyAudio.PlayOneShot(PurchaseCompleteSound);

			allon();
		}
		// Cleared even when processing was already false, for example after the timeout, so a
		// success arriving late neither credits diamonds nor consumes the product.
		processing = false;
	}
	
 	/// <summary>
 	/// Ends a pending purchase on any failure: it shows the failure message for 5 seconds, restores
 	/// the buttons through allon and clears processing.
 	/// </summary>
 	void purchaseFailedEvent(string error, int response)
    {
		Debug.Log("purchaseFailedEvent: " + error+" response "+response);
		
		// Both branches show the same message, restore the buttons and clear processing; the
		// response code appears only in the log line above.
		if(response == 7)
		{
			timer = Time.time + 5f;
			NGUITools.SetActive(internetmessage, true);
			
			timer = Time.time + 5f;
			NGUITools.SetActive(internetmessage, true);
			messagelabel.text = "Transaction Failed! Please Try Again Later...";
			allon();
			processing = false;
			print("Transaction Failed! Maybe Later...");
		}
		else
		{
			timer = Time.time + 5f;
			NGUITools.SetActive(internetmessage, true);
			messagelabel.text = "Transaction Failed! Please Try Again Later...";
			allon();
			processing = false;
			print("Transaction Failed! Maybe Later...");
		}
    }
	
	/// <summary>
	/// Logs only; the diamonds were already credited in purchaseSucceededEvent.
	/// </summary>
	void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( "Consumed Item Successfully Purchase: " + purchase );
	}
	
	/// <summary>
	/// Logs only; the credited diamonds are kept even if consumption fails.
	/// </summary>
	void consumePurchaseFailedEvent(string error)
	{
		Debug.Log( "ConsumepurchaseFailedEvent: " + error );
	}
	
	/// <summary>
	/// Counterpart of allon for the time a purchase is pending; it leaves the category bar and the
	/// lock as they are.
	/// </summary>
	void alloff()
	{
		NGUITools.SetActive(BuyDiamondsPanel, false);
		NGUITools.SetActive(MenuButton, false);
		NGUITools.SetActive(AddDiamondsButton, false);
	}
	
	/// <summary>
	/// Restores the buttons hidden during a purchase and the category bar, and releases the lock,
	/// since every path that ends a purchase passes through here.
	/// </summary>
	void allon()
	{
		NGUITools.SetActive(ItemButtons, true);
		NGUITools.SetActive(MenuButton, true);
		NGUITools.SetActive(AddDiamondsButton, true);
		CurrentlyGrabbingItem = false;
	}
	
	/// <summary>
	/// Entry point for the camera button; the capture runs in the coroutine below.
	/// </summary>
	public void TakeScreenShot ()
	{
		StartCoroutine(ShowFlash());
	}
	
	/// <summary>
	/// Hides the shop and HUD, waits 0.2 seconds so frames without them are drawn, asks
	/// CaptureScreenGO to save the screen to the album, then plays the shutter sound and shows the
	/// HUD again. The result is reported to OnError or OnSuccess.
	/// </summary>
	IEnumerator ShowFlash()
	{
		TurnAllPanelsOff();
		NGUITools.SetActive(ItemButtons, false);
		NGUITools.SetActive(MenuButton, false);
		NGUITools.SetActive(CameraButton, false);
		NGUITools.SetActive(CoinsPanel, false);
		NGUITools.SetActive(DiamondsPanel, false);
		
		// The wait uses scaled time, so a time scale of 0 would hold the HUD hidden until it
		// changes.
		yield return new WaitForSeconds(0.2f);
		
		CaptureScreenGO.CaptureAndSaveToAlbum();
		
		// A short pause before the HUD returns, so it is not back on screen in the frames right
		// after the capture call.
		yield return new WaitForSeconds(0.1f);
		
		MyAudio.PlayOneShot(CameraSnapSound);
		
		// These five are shown again whatever their state was before the capture, so the category
		// bar reappears even if it had been hidden.
		NGUITools.SetActive(ItemButtons, true);
		NGUITools.SetActive(MenuButton, true);
		NGUITools.SetActive(CameraButton, true);
		NGUITools.SetActive(CoinsPanel, true);
		NGUITools.SetActive(DiamondsPanel, true);
	}
	
	/// <summary>
	/// Reported by CaptureAndSaveEventListener when saving the screenshot fails; it is only logged.
	/// </summary>
	void OnError(string error)
	{
		Debug.Log("Error : " +error);
	}
	
	/// <summary>
	/// Reported when the screenshot is saved; it is only logged.
	/// </summary>
	void OnSuccess(string msg)
	{
		Debug.Log("Success : " +msg);
	}
	
}
