/*
 * Runs a dog-selection shop screen. The player steps through dog textures at indices 0 to 26, sees
 * each dog's coin price or its owned state, and unlocks dogs with coins or with diamonds, and
 * diamonds can be bought through Google Play billing. Start loads the coin and diamond balances
 * and the per-dog ownership flags from PlayerPrefs, and each unlock writes them back. The shared
 * index randmaterial drives ChangeTruck, Buytruck and PurchaseWithDiamonds, and a coin shortfall
 * leaves the diamond price in CurDiamondsAmount for PurchaseWithDiamonds. A billing purchase
 * starts in Buy and ends in purchaseSucceededEvent, purchaseFailedEvent or the timeout in Update,
 * and each of these restores the controls that alloff hid.
 */
using UnityEngine;


using System.Collections;
using System.Collections.Generic;

public class DogCustomiseControlCSharp : MonoBehaviour {

	/// <summary>
	/// Textures indexed by randmaterial. ChangeTruck reads any index from 0 to 26, so the array
	/// needs at least 27 entries or reaching the last dogs throws.
	/// </summary>
	public Texture[] MyMaterial;
	
	public Renderer MyBody;
	
	/// <summary>
	/// Index of the dog on display. GoRight and GoLeft keep it in 0..26, and it picks the texture,
	/// the price branch and the ownership flag. The flag and key numbers run one higher: index 1
	/// pairs with dogowned02 and the key "MyDog2".
	/// </summary>
	private int randmaterial;
	
	/// <summary>
	/// Emitted once on each successful unlock, whether paid with coins or with diamonds.
	/// </summary>
	public ParticleEmitter fireworks;
	
    private bool emitnow;
	
	public AudioClip fireworkssound;

	public GameObject RightArrow;

	public GameObject LeftArrow;
	
	public AudioClip click;
	public AudioClip wrongclick;
	
	/// <summary>
	/// Coin balance. Start loads it from "MyCoins" and each coin purchase saves it back. Both coin
	/// labels are rewritten every time it changes.
	/// </summary>
	private int mycash;

	public UILabel mycashgui;
	
	public GameObject buy;
	
	public GameObject owned;
	
	/// <summary>
	/// Ownership flags, one per dog. dogowned0N matches PlayerPrefs key "MyDogN" and display index
	/// N-1. Start sets a flag from the key's existence alone, so the stored value (0 or 1) never
	/// matters.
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
	
	public UILabel curpricegui;

	public GameObject menu;
	
	public GameObject getcash;
	
	private int mydogs;

	private AudioSource MyAudio;
	
	public Animation MyAnim;
	
	public GameObject TutorialHandSpinDog;
	
	public GameObject TutorialHandNextDog;
	
	private bool PlayingBarking;
	
	/// <summary>
	/// True only when Start saw carrier-data or LAN reachability. It is checked once, so
	/// connectivity gained later does not enable buying until the scene restarts.
	/// </summary>
	private bool CanPurchase;
	
	/// <summary>
	/// Set only by billingSupportedEvent. Buy and the inventory query both require it together with
	/// CanPurchase.
	/// </summary>
	private bool canMakePayments;
	
	public UILabel messagelabel;
	
	/// <summary>
	/// Time.time after which Update hides the status panel. Each message shown sets it 5 seconds
	/// ahead.
	/// </summary>
	private float timer;
	
	/// <summary>
	/// True from Buy until the billing result or the 30 second timeout. Update skips arrow handling
	/// while it is set, and purchaseSucceededEvent credits diamonds only while it is still true.
	/// </summary>
	private bool processing;
	
	/// <summary>
	/// Deadline for the pending purchase, 30 seconds after Buy. For example, Buy at Time.time 100
	/// gives 130.
	/// </summary>
	private float timeout;
	
	public GameObject internetmessage;
	
	/// <summary>
	/// SKU of the pending purchase: "mypup" plus the pack size, e.g. "mypup500". A success event
	/// for any other product is ignored.
	/// </summary>
	private string productIdentifier1;
	
	/// <summary>
	/// Diamond count of the pending pack. A BuyingN handler sets it, Buy builds the SKU from it,
	/// and purchaseSucceededEvent adds it to the balance.
	/// </summary>
	private int BuyingDiamondAmount;
	
	/// <summary>
	/// Diamond balance, persisted under "MyDiamonds". A first run starts it at 10.
	/// </summary>
	private int MyDiamonds;
	
	public UILabel HeaderDiamondsLabel;
	
	public UILabel PurchaseDiamondsLabel;
	
	public UILabel PurchaseDiamondsCoinsLabel;
	
	public GameObject NotEnoughCoinsPanel;
	
	public UILabel NotEnoughCoinsDiamondsLabel;
	
	public GameObject NotEnoughDiamondsPanel;
	
	public GameObject BuyDiamondsPanel;
	
	/// <summary>
	/// Diamond price of the dog that caused the last coin shortfall. Buytruck sets it to the coin
	/// price divided by 10 (e.g. $290 gives 29), and PurchaseWithDiamonds charges it.
	/// </summary>
	private int CurDiamondsAmount;
	
	public AudioClip PurchaseCompleteSound;
	
	public GameObject AdDiamondsButton;
	
	public GameObject LoadingGO;
	
	public UILabel LoadingLabel;
	
	/// <summary>
	/// Subscribes seven handlers to GoogleIABManager's static billing events, and OnDisable removes
	/// the same seven. A handler added here without its removal there would keep the static event
	/// pointing at this instance after it is disabled or destroyed.
	/// </summary>
	void OnEnable()
	{
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
	}
	
	
	void OnDisable()
	{
		// Remove all event handlers
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
	}
	
	/// <summary>
	/// Hides the left arrow because the index starts at 0. It then starts billing setup with the
	/// public key. canMakePayments becomes true only once billingSupportedEvent arrives afterwards.
	/// </summary>
	void  Awake () 
	{
		randmaterial = 0;

		NGUITools.SetActive(LeftArrow,false);
		
		
		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init( key );
		
	}
	
	/// <summary>
	/// The only place canMakePayments is set. Until this callback arrives, Buy shows the
	/// not-connected message even when the network is up.
	/// </summary>
	void billingSupportedEvent()
	{
		Debug.Log ("billingSupported ");
		canMakePayments = true;
	}
	
	
	// Use this for initialization
	void Start () 
	{
		
		// Start first settles the network flag, then queries the diamond SKUs, then restores
		// tutorial hints, the idle animation, the balances and the ownership flags. Reachability
		// is read only here.
		if(Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||  Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
		{
			CanPurchase = true;
		}
		
		// The inventory query runs only if billingSupportedEvent has already fired by the time
		// Start executes. Its results are only logged.
		if(CanPurchase == true && canMakePayments == true)
		{
			// These six SKUs match the six BuyingN pack sizes with the "mypup" prefix. A new pack
			// needs both an entry here and a handler that builds the same name.
			string[] skus = {"mypup80","mypup500","mypup1200","mypup2500","mypup6500","mypup14000",};
			GoogleIAB.queryInventory( skus );	
		}
		

		// Tutorial hints step forward by PlayerPrefs keys. If the spin-hint key exists, the spin
		// hand is swapped for the next-dog hand. If "TutorialHandNextDog" also exists, as the
		// first GoRight leaves it, both hands stay hidden.
		if(PlayerPrefs.HasKey("TutorialHandSpingDog"))
		{
			NGUITools.SetActive(TutorialHandSpinDog,false);
			NGUITools.SetActive(TutorialHandNextDog,true);
		}
		
		if(PlayerPrefs.HasKey("TutorialHandNextDog"))
		{
			NGUITools.SetActive(TutorialHandNextDog,false);
		}
		
		// The AudioSource must be on this same GameObject. The click, bark and purchase sounds all
		// go through MyAudio.
		MyAudio = GetComponent<AudioSource>();
		MyAnim.wrapMode = WrapMode.Loop;
		MyAnim.CrossFade("idle", 0.5f);

		// Dog 0 starts labelled "Free" even though the block below marks it owned. ChangeTruck
		// shows "Owned" once the player returns to index 0.
		curpricegui.text = "Free";
		
		// With no saved "MyCoins" the balance is 0, and nothing is written until the first coin
		// purchase.
		if( PlayerPrefs.HasKey("MyCoins") ) 
		{
			mycash = PlayerPrefs.GetInt("MyCoins");
			mycashgui.text = "$"+ mycash;
			PurchaseDiamondsCoinsLabel.text = "$" + mycash;
		}
		else
		{
			mycash = 0;
			mycashgui.text = "$"+ mycash;
			PurchaseDiamondsCoinsLabel.text = "$" + mycash;
		}
		
		
		// A first run grants 10 diamonds and saves them at once, so later runs load the stored
		// balance rather than re-granting it.
		if(PlayerPrefs.HasKey("MyDiamonds"))
		{
			MyDiamonds = PlayerPrefs.GetInt("MyDiamonds");
			HeaderDiamondsLabel.text = ""+ MyDiamonds;
			PurchaseDiamondsLabel.text = "" + MyDiamonds;
		}
		else
		{	
			MyDiamonds = 10;
			PlayerPrefs.SetInt("MyDiamonds",MyDiamonds);
			HeaderDiamondsLabel.text = ""+ MyDiamonds;
			PurchaseDiamondsLabel.text = "" + MyDiamonds;
		}

		// Both branches end with dog 1 (index 0) owned and the owned marker shown. The else branch
		// also creates its key on first run, so index 0 is never buyable.
		if( PlayerPrefs.HasKey("MyDog1") ) 
		{
			dogowned01= true;
			NGUITools.SetActive(owned,true);
		}
		else
		{
			PlayerPrefs.SetInt("MyDog1",1);
			dogowned01 = true;
			NGUITools.SetActive(owned,true);
		}
	
		// The remaining flags turn true whenever the key exists. Purchases store 0 under these
		// keys, and that still counts as owned.
		if( PlayerPrefs.HasKey("MyDog2") ) 
		{
			dogowned02 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog3") ) 
		{
			dogowned03 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog4") ) 
		{
			dogowned04 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog5") ) 
		{
			dogowned05 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog6") ) 
		{
			dogowned06 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog7") ) 
		{
			dogowned07 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog8") ) 
		{
			dogowned08 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog9") ) 
		{
			dogowned09 = true;
		}

		if( PlayerPrefs.HasKey("MyDog10") ) 
		{
			dogowned010 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog11") ) 
		{
			dogowned011 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog12") ) 
		{
			dogowned012 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog13") ) 
		{
			dogowned013 = true;
		}

		if( PlayerPrefs.HasKey("MyDog14") ) 
		{
			dogowned014 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog15") ) 
		{
			dogowned015 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog16") ) 
		{
			dogowned016 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog17") ) 
		{
			dogowned017 = true;
		}

		if( PlayerPrefs.HasKey("MyDog18") ) 
		{
			dogowned018 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog19") ) 
		{
			dogowned019 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog20") ) 
		{
			dogowned020 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog21") ) 
		{
			dogowned021 = true;
		}

		if( PlayerPrefs.HasKey("MyDog22") ) 
		{
			dogowned022 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog23") ) 
		{
			dogowned023 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog24") ) 
		{
			dogowned024 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog25") ) 
		{
			dogowned025 = true;
		}
		

		if( PlayerPrefs.HasKey("MyDog26") ) 
		{
			dogowned026 = true;
		}
		
		if( PlayerPrefs.HasKey("MyDog27") ) 
		{
			dogowned027 = true;
		}

	}
	
	/// <summary>
	/// Runs each frame in three steps. It hides an expired status message, ends a stalled purchase
	/// once the timeout passes, then sets the arrows to match the index.
	/// </summary>
	void Update () 
	{
		if(timer < Time.time)
		{
			// The status panel is hidden only while messagelabel is active and enabled. Otherwise
			// an expired timer leaves it as it is.
			if(messagelabel.isActiveAndEnabled)
			{
				NGUITools.SetActive(internetmessage,false);		
			}
		}
		
		if (processing)
		{
			// For example, Buy at 100 sets timeout 130. The first frame past 130 clears
			// processing, restores the controls and shows the timeout message until about 135. A
			// success callback arriving after that adds no diamonds, because processing is already
			// false.
			if (timeout < Time.time) // Check timeout condition.
			{
				processing = false;
				allon();
				
				timer = Time.time + 5;
				messagelabel.text = "Process Timesout, Please try again!";				
			}
		}
		
		// While a purchase is processing the arrows stay as alloff left them.
		if(processing) return;
		
		// 0 hides the left arrow, 26 hides the right, and any other index shows both. allon turns
		// both on, and this block corrects the end cases on the next frame.
		if(randmaterial == 0)
		{
			NGUITools.SetActive(LeftArrow,false);
			NGUITools.SetActive(RightArrow,true);
		}
		else if (randmaterial == 26)
		{
			NGUITools.SetActive(LeftArrow,true);	
			NGUITools.SetActive(RightArrow,false);
		}
		else
		{
			NGUITools.SetActive(LeftArrow,true);	
			NGUITools.SetActive(RightArrow,true);	
		}

	}


	/// <summary>
	/// Always plays the click, even at the last dog. The first press hides the next-dog hint and
	/// saves its key, so Start keeps it hidden from then on.
	/// </summary>
	public void GoRight()
	{
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		
		if(!PlayerPrefs.HasKey("TutorialHandNextDog"))
		{
			NGUITools.SetActive(TutorialHandNextDog,false);
			PlayerPrefs.SetInt("TutorialHandNextDog",0);
		}
		
		// The index is capped at 26. ChangeTruck, with its texture swap and bark, runs only when
		// the index actually moves.
		if(randmaterial < 26)
		{
			randmaterial = randmaterial + 1;
			ChangeTruck();			
		}
	}

	/// <summary>
	/// Mirror of GoRight with a floor of 0. It does not touch the tutorial keys.
	/// </summary>
	public void GoLeft()
	{
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		
		if(randmaterial > 0)
		{
			randmaterial = randmaterial - 1;
			ChangeTruck();			
		}
	}
	
	/// <summary>
	/// Uses a coroutine so the loading panel and label are visible for 0.5 seconds before the
	/// "Menu" scene loads.
	/// </summary>
	public void BackToMenu()
	{
		StartCoroutine(HeadToMenu());
		
	}
	
	IEnumerator HeadToMenu ()
	{
		NGUITools.SetActive(LoadingGO,true);
		
		LoadingLabel.text = "Yupeeee going to the park!";
		
		yield return new WaitForSeconds(0.5f);
		
		Application.LoadLevel("Menu");
	}
	
	/// <summary>
	/// Loads the "Cash" scene at once, without the loading panel that BackToMenu shows.
	/// </summary>
	public void loadCash()
	{
		Application.LoadLevel("Cash");
	}
	
	
	/// <summary>
	/// Puts the texture for randmaterial on the body renderer's material, starts a bark, then sets
	/// the price label and the owned or buy marker. Each branch writes the coin price first and
	/// overwrites it with "Owned" when that dog's flag is set. For example, index 3 unowned shows
	/// "$360" with buy visible; owned, it shows "Owned" with buy hidden.
	/// </summary>
	void ChangeTruck()
	{

		MyBody.material.mainTexture = MyMaterial[randmaterial];
		StartCoroutine(Bark());
		
		// Index 0 is priced "Free". Start always marks dog 1 as owned, so this branch shows
		// "Owned".
		if(randmaterial == 0)
		{
			curpricegui.text = "Free";
			
			if(dogowned01)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
            
		}
		else if(randmaterial == 1)
		{
			// These prices must match the amounts Buytruck checks and deducts for the same index,
			// or the label and the charge disagree.
			curpricegui.text = "$170";
			
			if(dogowned02)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 2)
		{
			curpricegui.text = "$290";
			
			if(dogowned03)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
		        NGUITools.SetActive(owned,false);
		  		NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 3)
		{
			curpricegui.text = "$360";
			
			if(dogowned04)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 4)
		{
			curpricegui.text = "$470";
			
			if(dogowned05)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 5)
		{
			curpricegui.text = "$650";
			
			if(dogowned06)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 6)
		{
			curpricegui.text = "$720";
			
			if(dogowned07)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 7)
		{
			curpricegui.text = "$890";
			
			if(dogowned08)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 8)
		{
			curpricegui.text = "$990";
			
			if(dogowned09)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 9)
		{
			curpricegui.text = "$1200";
			
			if(dogowned010)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 10)
		{
			curpricegui.text = "$1400";
			
			if(dogowned011)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 11)
		{
			curpricegui.text = "$1600";
			
			if(dogowned012)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 12)
		{
			curpricegui.text = "$1900";
			
			if(dogowned013)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 13)
		{
			curpricegui.text = "$2200";
			
			if(dogowned014)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 14)
		{
			curpricegui.text = "$2400";
			
			if(dogowned015)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 15)
		{
			curpricegui.text = "$2600";
			
			if(dogowned016)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 16)
		{
			curpricegui.text = "$3100";
			
			if(dogowned017)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 17)
		{
			curpricegui.text = "$3400";
			
			if(dogowned018)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 18)
		{
			curpricegui.text = "$3600";
			
			if(dogowned019)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 19)
		{
			curpricegui.text = "$3900";
			
			if(dogowned020)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 20)
		{
			curpricegui.text = "$4200";
			
			if(dogowned021)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 21)
		{
			curpricegui.text = "$4500";
			
			if(dogowned022)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 22)
		{
			curpricegui.text = "$4800";
			
			if(dogowned023)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 23)
		{
			curpricegui.text = "$5300";
			
			if(dogowned024)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 24)
		{
			curpricegui.text = "$5700";
			
			if(dogowned025)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 25)
		{
			curpricegui.text = "$6100";
			
			if(dogowned026)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		else if(randmaterial == 26)
		{
			curpricegui.text = "$6600";
			
			if(dogowned027)
			{
				NGUITools.SetActive(owned,true);
				NGUITools.SetActive(buy,false);
				curpricegui.text = "Owned";
			}
			else
			{
	            NGUITools.SetActive(owned,false);
	  			NGUITools.SetActive(buy,true);
			}
		}
		
		
	}//end changing truck


	/// <summary>
	/// Tries to buy the shown dog with coins. A branch is taken only for index 1..26 with that
	/// dog's flag still false. Index 0, or a dog already owned, falls through to the final else.
	/// </summary>
	public void Buytruck()
	{
		
		MyAudio.volume = 1.0f;
		MyAudio.PlayOneShot(click);
		
		// For example, with 500 coins at index 1 the balance becomes 330 and "MyDog2" is created.
		// With 100 coins the shortfall branch sets a diamond price of 17.
		if(randmaterial == 1 && dogowned02 == false)
		{
			if(mycash >= 170)
			{
				// Coins are deducted and saved first. "MyDog" then records the new dog's index,
				// and creating "MyDog{index+1}" is what makes Start treat it as owned on later
				// runs.
				mycash = mycash - 170;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",1);	
				PlayerPrefs.SetInt("MyDog2",0);			
				mydogs = 1;
				dogowned02 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				// On a shortfall, the coins panel opens with the diamond price. CurDiamondsAmount
				// keeps that price for PurchaseWithDiamonds, which unlocks whatever index is
				// current when it is pressed.
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 17;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 2 && dogowned03 == false)
		{
			if(mycash >= 290)
			{
				mycash = mycash - 290;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",2);	
				PlayerPrefs.SetInt("MyDog3",0);	
				mydogs = 2;
				dogowned03 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 29;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 3 && dogowned04 == false)
		{
			if(mycash >= 360)
			{
				mycash = mycash - 360;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);
				PlayerPrefs.SetInt("MyDog",3);	
				PlayerPrefs.SetInt("MyDog4",0);	
				mydogs = 3;
				dogowned04 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 36;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 4 && dogowned05 == false)
		{
			if(mycash >= 470)
			{
				mycash = mycash - 470;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",4);	
				PlayerPrefs.SetInt("MyDog5",0);	
				mydogs = 4;
				dogowned05 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 47;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 5 && dogowned06 == false)
		{
			if(mycash >= 650)
			{
				mycash = mycash - 650;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",5);	
				PlayerPrefs.SetInt("MyDog6",0);	
				mydogs = 5;
				dogowned06 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 65;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 6 && dogowned07 == false)
		{
			if(mycash >= 720)
			{
				mycash = mycash - 720;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",6);	
				PlayerPrefs.SetInt("MyDog7",0);	
				mydogs = 6;
				dogowned07 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 72;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 7 && dogowned08 == false)
		{
			if(mycash >= 890)
			{
				mycash = mycash - 890;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",7);	
				PlayerPrefs.SetInt("MyDog8",0);	
				mydogs = 7;
				dogowned08 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 89;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 8 && dogowned09 == false)
		{
			if(mycash >= 990)
			{
				mycash = mycash - 990;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",8);	
				PlayerPrefs.SetInt("MyDog9",0);	
				mydogs = 8;
				dogowned09 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 99;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 9 && dogowned010 == false)
		{
			if(mycash >= 1200)
			{
				mycash = mycash - 1200;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",9);	
				PlayerPrefs.SetInt("MyDog10",0);	
				mydogs = 9;
				dogowned010 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 120;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 10 && dogowned011 == false)
		{
			if(mycash >= 1400)
			{
				mycash = mycash - 1400;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",10);	
				PlayerPrefs.SetInt("MyDog11",0);	
				mydogs = 10;
				dogowned011 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 140;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 11 && dogowned012 == false)
		{
			if(mycash >= 1600)
			{
				mycash = mycash - 1600;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",11);	
				PlayerPrefs.SetInt("MyDog12",0);	
				mydogs = 11;
				dogowned012 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 160;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 12 && dogowned013 == false)
		{
			if(mycash >= 1900)
			{
				mycash = mycash - 1900;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",12);	
				PlayerPrefs.SetInt("MyDog13",0);	
				mydogs = 12;
				dogowned013 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 190;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 13 && dogowned014 == false)
		{
			if(mycash >= 2200)
			{
				mycash = mycash - 2200;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",13);	
				PlayerPrefs.SetInt("MyDog14",0);	
				mydogs = 13;
				dogowned014 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 220;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 14 && dogowned015 == false)
		{
			if(mycash >= 2400)
			{
				mycash = mycash - 2400;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",14);	
				PlayerPrefs.SetInt("MyDog15",0);	
				mydogs = 14;
				dogowned015 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 240;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 15 && dogowned016 == false)
		{
			if(mycash >= 2600)
			{
				mycash = mycash - 2600;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",15);	
				PlayerPrefs.SetInt("MyDog16",0);	
				mydogs = 15;
				dogowned016 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 260;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 16 && dogowned017 == false)
		{
			if(mycash >= 3100)
			{
				mycash = mycash - 3100;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",16);	
				PlayerPrefs.SetInt("MyDog17",0);	
				mydogs = 16;
				dogowned017 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 310;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 17 && dogowned018 == false)
		{
			if(mycash >= 3400)
			{
				mycash = mycash - 3400;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",17);	
				PlayerPrefs.SetInt("MyDog18",0);	
				mydogs = 17;
				dogowned018 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 340;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 18 && dogowned019 == false)
		{
			if(mycash >= 3600)
			{
				mycash = mycash - 3600;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",18);	
				PlayerPrefs.SetInt("MyDog19",0);	
				mydogs = 18;
				dogowned019 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 360;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 19 && dogowned020 == false)
		{
			if(mycash >= 3900)
			{
				mycash = mycash - 3900;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",19);	
				PlayerPrefs.SetInt("MyDog20",0);	
				mydogs = 19;
				dogowned020 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 390;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 20 && dogowned021 == false)
		{
			if(mycash >= 4200)
			{
				mycash = mycash - 4200;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",20);	
				PlayerPrefs.SetInt("MyDog21",0);	
				mydogs = 20;
				dogowned021 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 420;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 21 && dogowned022 == false)
		{
			if(mycash >= 4500)
			{
				mycash = mycash - 4500;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",21);	
				PlayerPrefs.SetInt("MyDog22",0);	
				mydogs = 21;
				dogowned022 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 450;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 22 && dogowned023 == false)
		{
			if(mycash >= 4800)
			{
				mycash = mycash - 4800;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",22);	
				PlayerPrefs.SetInt("MyDog23",0);	
				mydogs = 22;
				dogowned023 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 480;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 23 && dogowned024 == false)
		{
			if(mycash >= 5300)
			{
				mycash = mycash - 5300;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",23);	
				PlayerPrefs.SetInt("MyDog24",0);	
				mydogs = 23;
				dogowned024 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 530;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 24 && dogowned025 == false)
		{
			if(mycash >= 5700)
			{
				mycash = mycash - 5700;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",24);	
				PlayerPrefs.SetInt("MyDog25",0);	
				mydogs = 24;
				dogowned025 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 570;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 25 && dogowned026 == false)
		{
			if(mycash >= 6100)
			{
				mycash = mycash - 6100;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",25);	
				PlayerPrefs.SetInt("MyDog26",0);	
				mydogs = 25;
				dogowned026 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 610;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else if(randmaterial == 26 && dogowned027 == false)
		{
			if(mycash >= 6600)
			{
				mycash = mycash - 6600;
				mycashgui.text = "$"+mycash;
				PurchaseDiamondsCoinsLabel.text = "$" + mycash;
				PlayerPrefs.SetInt("MyCoins",mycash);	
				PlayerPrefs.SetInt("MyDog",26);	
				PlayerPrefs.SetInt("MyDog27",0);	
				mydogs = 26;
				dogowned027 = true;
				NGUITools.SetActive(owned,true);
	            emitnow = true;
		        fireworks.Emit();
				StartCoroutine(Bark());
			}
			else
			{	
				NGUITools.SetActive(NotEnoughCoinsPanel,true);
				MyAudio.PlayOneShot(wrongclick);
				CurDiamondsAmount = 660;
				NotEnoughCoinsDiamondsLabel.text = "" + CurDiamondsAmount;
			}
		}
		else
		{
			// Reached for index 0 or an owned dog. Only the wrong-click sound plays, and no
			// balance, flag or key changes.
			MyAudio.Stop();
			MyAudio.volume = 1.0f;
			MyAudio.PlayOneShot(wrongclick);
		}
	}


	/// <summary>
	/// Saves the shown index under "MyDog", the same key the purchase paths write, and starts a
	/// bark.
	/// </summary>
	public void SetTruck()
	{
		PlayerPrefs.SetInt("MyDog",randmaterial);
		StartCoroutine(Bark());
	}
	
	/// <summary>
	/// PlayingBarking makes any call that overlaps a running bark do nothing. A run plays the
	/// fireworks sound and cross-fades to "barking" at 2.5x speed. It waits the clip's normal
	/// length, so a 2 second clip loops about 2.5 times, then returns to idle and holds the lock 1
	/// second more, 3 seconds in total.
	/// </summary>
	IEnumerator Bark ()
	{
		if(PlayingBarking == false)
		{
			PlayingBarking = true;
			MyAudio.PlayOneShot(fireworkssound);
			
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim["barking"].speed = 2.5f; 
			MyAnim.CrossFade("barking", 0.5f);
			
			yield return new WaitForSeconds(MyAnim["barking"].length * 1);	
			
			MyAnim.wrapMode = WrapMode.Loop;
			MyAnim.CrossFade("idle", 0.5f);
			
			yield return new WaitForSeconds(1);
			
			PlayingBarking = false;
		}
	}

	/// <summary>
	/// Charges CurDiamondsAmount, set by the last coin shortfall, and unlocks the dog at the
	/// current index. For example, with 40 diamonds and a price of 29, the balance becomes 11, is
	/// saved, and "MyDog3" is created for index 2. If the balance is too low, the
	/// not-enough-diamonds panel replaces the coins panel.
	/// </summary>
	public void PurchaseWithDiamonds()
	{
		if(MyDiamonds >= CurDiamondsAmount)
		{
			// Diamonds are deducted, shown and saved before the per-index branch runs. The owned
			// marker appears and buy hides right away.
			MyDiamonds = MyDiamonds - CurDiamondsAmount;
			HeaderDiamondsLabel.text = "" + MyDiamonds;
			PurchaseDiamondsLabel.text = "" + MyDiamonds;
			
			PlayerPrefs.SetInt("MyDiamonds",MyDiamonds);
			
			NGUITools.SetActive(owned,true);
			NGUITools.SetActive(buy,false);
			
			emitnow = true;
	        fireworks.Emit();
			StartCoroutine(Bark());
			
			// Same mapping as Buytruck: index N stores N under "MyDog", creates "MyDog{N+1}", and
			// sets the matching flag.
			if(randmaterial == 1)
			{
				PlayerPrefs.SetInt("MyDog",1);	
				PlayerPrefs.SetInt("MyDog2",0);			
				mydogs = 1;
				dogowned02 = true;
			}
			else if(randmaterial == 2)
			{
				PlayerPrefs.SetInt("MyDog",2);	
				PlayerPrefs.SetInt("MyDog3",0);	
				mydogs = 2;
				dogowned03 = true;
			}
			else if(randmaterial == 3)
			{
				PlayerPrefs.SetInt("MyDog",3);	
				PlayerPrefs.SetInt("MyDog4",0);	
				mydogs = 3;
				dogowned04 = true;
			}
			else if(randmaterial == 4)
			{
				PlayerPrefs.SetInt("MyDog",4);	
				PlayerPrefs.SetInt("MyDog5",0);	
				mydogs = 4;
				dogowned05 = true;
			}
			else if(randmaterial == 5)
			{
				PlayerPrefs.SetInt("MyDog",5);	
				PlayerPrefs.SetInt("MyDog6",0);	
				mydogs = 5;
				dogowned06 = true;
			}
			else if(randmaterial == 6)
			{
				PlayerPrefs.SetInt("MyDog",6);	
				PlayerPrefs.SetInt("MyDog7",0);	
				mydogs = 6;
				dogowned07 = true;
			}
			else if(randmaterial == 7)
			{
				PlayerPrefs.SetInt("MyDog",7);	
				PlayerPrefs.SetInt("MyDog8",0);	
				mydogs = 7;
				dogowned08 = true;
			}
			else if(randmaterial == 8)
			{
				PlayerPrefs.SetInt("MyDog",8);	
				PlayerPrefs.SetInt("MyDog9",0);	
				mydogs = 8;
				dogowned09 = true;
			}
			else if(randmaterial == 9)
			{
				PlayerPrefs.SetInt("MyDog",9);	
				PlayerPrefs.SetInt("MyDog10",0);	
				mydogs = 9;
				dogowned010 = true;
			}
			else if(randmaterial == 10)
			{
				PlayerPrefs.SetInt("MyDog",10);	
				PlayerPrefs.SetInt("MyDog11",0);	
				mydogs = 10;
				dogowned011 = true;
			}
			else if(randmaterial == 11)
			{
				PlayerPrefs.SetInt("MyDog",11);	
				PlayerPrefs.SetInt("MyDog12",0);	
				mydogs = 11;
				dogowned012 = true;
			}
			else if(randmaterial == 12)
			{
				PlayerPrefs.SetInt("MyDog",12);	
				PlayerPrefs.SetInt("MyDog13",0);	
				mydogs = 12;
				dogowned013 = true;
			}
			else if(randmaterial == 13)
			{
				PlayerPrefs.SetInt("MyDog",13);	
				PlayerPrefs.SetInt("MyDog14",0);	
				mydogs = 13;
				dogowned014 = true;
			}
			else if(randmaterial == 14)
			{
				PlayerPrefs.SetInt("MyDog",14);	
				PlayerPrefs.SetInt("MyDog15",0);	
				mydogs = 14;
				dogowned015 = true;
			}
			else if(randmaterial == 15)
			{
				PlayerPrefs.SetInt("MyDog",15);	
				PlayerPrefs.SetInt("MyDog16",0);	
				mydogs = 15;
				dogowned016 = true;
			}
			else if(randmaterial == 16)
			{
				PlayerPrefs.SetInt("MyDog",16);	
				PlayerPrefs.SetInt("MyDog17",0);	
				mydogs = 16;
				dogowned017 = true;
			}
			else if(randmaterial == 17)
			{
				PlayerPrefs.SetInt("MyDog",17);	
				PlayerPrefs.SetInt("MyDog18",0);	
				mydogs = 17;
				dogowned018 = true;
			}
			else if(randmaterial == 18)
			{
				PlayerPrefs.SetInt("MyDog",18);	
				PlayerPrefs.SetInt("MyDog19",0);	
				mydogs = 18;
				dogowned019 = true;
			}
			else if(randmaterial == 19)
			{
				PlayerPrefs.SetInt("MyDog",19);	
				PlayerPrefs.SetInt("MyDog20",0);	
				mydogs = 19;
				dogowned020 = true;
			}
			else if(randmaterial == 20)
			{
				PlayerPrefs.SetInt("MyDog",20);	
				PlayerPrefs.SetInt("MyDog21",0);	
				mydogs = 20;
				dogowned021 = true;
			}
			else if(randmaterial == 21)
			{
				PlayerPrefs.SetInt("MyDog",21);	
				PlayerPrefs.SetInt("MyDog22",0);	
				mydogs = 21;
				dogowned022 = true;
			}
			else if(randmaterial == 22)
			{
				PlayerPrefs.SetInt("MyDog",22);	
				PlayerPrefs.SetInt("MyDog23",0);	
				mydogs = 22;
				dogowned023 = true;
			}
			else if(randmaterial == 23)
			{
				PlayerPrefs.SetInt("MyDog",23);	
				PlayerPrefs.SetInt("MyDog24",0);	
				mydogs = 23;
				dogowned024 = true;
			}
			else if(randmaterial == 24)
			{
				PlayerPrefs.SetInt("MyDog",24);	
				PlayerPrefs.SetInt("MyDog25",0);	
				mydogs = 24;
				dogowned025 = true;
			}
			else if(randmaterial == 25)
			{
				PlayerPrefs.SetInt("MyDog",25);	
				PlayerPrefs.SetInt("MyDog26",0);	
				mydogs = 25;
				dogowned026 = true;
			}
			else if(randmaterial == 26)
			{
				PlayerPrefs.SetInt("MyDog",26);	
				PlayerPrefs.SetInt("MyDog27",0);	
				mydogs = 26;
				dogowned027 = true;
			}
			
			// The coins panel closes only after a successful diamond payment. A failure swaps it
			// for the diamonds panel instead.
			NGUITools.SetActive(NotEnoughCoinsPanel,false);
		}
		else
		{	
			OpenNotEnoughDiamondsPanel();
		}
	}

	/// <summary>
	/// Opens the not-enough-diamonds panel and closes the coins panel, so only one prompt shows at
	/// a time.
	/// </summary>
	public void OpenNotEnoughDiamondsPanel()
	{
		NGUITools.SetActive(NotEnoughDiamondsPanel,true);
		NGUITools.SetActive(NotEnoughCoinsPanel,false);
	}
	
	public void CloseNotEnoughDiamondsPanel()
	{
		NGUITools.SetActive(NotEnoughDiamondsPanel,false);
	}
	
	/// <summary>
	/// Moves from the not-enough-diamonds prompt to the diamond pack list whose buttons call the
	/// BuyingN handlers.
	/// </summary>
	public void OpenBuyDiamondsPanel()
	{
		NGUITools.SetActive(BuyDiamondsPanel,true);
		NGUITools.SetActive(NotEnoughDiamondsPanel,false);
	}

	public void CloseNotEnoughCoinsPanel()
	{
		NGUITools.SetActive(NotEnoughCoinsPanel,false);
	}
	
	public void CloseBuyDiamondsPanel()
	{
		NGUITools.SetActive(BuyDiamondsPanel,false);
	}
	
	/// <summary>
	/// Only logs each returned SKU. Balances and prices come from the constants in this class, not
	/// from the store.
	/// </summary>
	private void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		for( int i = 0, count = skus.Count; i < count; i++ )
		{
			GoogleSkuInfo sku = skus[i];
			Debug.Log( "queryInventorySucceededEvent cur sku: " + sku );
		}
	}
	
	
	private void queryInventoryFailedEvent( string error )
	{
		Debug.Log( "queryInventoryFailedEvent: " + error );
	}
	
	
	/// <summary>
	/// Each BuyingN handler sets the pack size and calls Buy. The size forms the SKU: 80 becomes
	/// "mypup80", which must also appear in Start's query list.
	/// </summary>
	public void Buying80()
	{
		BuyingDiamondAmount = 80;
		Buy();
	}
	
	public void Buying500()
	{
		BuyingDiamondAmount = 500;
		Buy();
	}
	
	public void Buying1200()
	{
		BuyingDiamondAmount = 1200;
		Buy();
	}
	
	public void Buying2500()
	{
		BuyingDiamondAmount = 2500;
		Buy();
	}

	public void Buying6500()
	{
		BuyingDiamondAmount = 6500;
		Buy();
	}
	
	public void Buying14000()
	{
		BuyingDiamondAmount = 14000;
		Buy();
	}
	

	/// <summary>
	/// Starts a purchase only when billing support has been reported and the network was reachable
	/// at Start. Otherwise it shows the not-connected message for 5 seconds and changes nothing
	/// else.
	/// </summary>
	public void Buy()
	{
		if(canMakePayments == true && CanPurchase == true)
		{
			// The 30 second timeout is separate from the 5 second message timer. The message can
			// disappear while processing continues until a callback or the timeout ends it.
			timeout = Time.time + 30;
			processing = true;
			timer = Time.time + 5;
			messagelabel.text = "Processing, Please Wait...";		
			NGUITools.SetActive(internetmessage,true);
			GoogleIAB.purchaseProduct("mypup" + BuyingDiamondAmount);
			// productIdentifier1 holds the SKU that purchaseSucceededEvent compares against.
			productIdentifier1 = "mypup" + BuyingDiamondAmount;
			// alloff hides the pack list and the buy button as well, so no second purchase can
			// start while this one is processing.
			alloff();
		}
		else
		{
			timer = Time.time + 5;
			messagelabel.text = "Not connected to the internet, try again!";
			NGUITools.SetActive(internetmessage,true);
		}
	}
	
	/// <summary>
	/// A null purchase, or one for a different SKU, is logged and returns early with processing
	/// left as it was. A matching one credits diamonds only if processing is still true, e.g. 10 +
	/// 500 = 510, saved and shown.
	/// </summary>
	private void purchaseSucceededEvent( GooglePurchase purchase )
	{
		if( purchase == null || purchase.productId != productIdentifier1 )
		{
			Debug.Log( "purchaseSucceededEvent for unexpected product: " + purchase );
			return;
		}
		
		if(processing == true)
		{
			timer = Time.time + 5;
			messagelabel.text = "Success, Got " + BuyingDiamondAmount  + " Diamonds";
			NGUITools.SetActive(internetmessage,true);
			
			MyDiamonds = MyDiamonds + BuyingDiamondAmount;
			PlayerPrefs.SetInt("MyDiamonds",MyDiamonds);
			HeaderDiamondsLabel.text = ""+ MyDiamonds;
			PurchaseDiamondsLabel.text = "" + MyDiamonds;

			// Consuming the product lets the same diamond SKU be bought again. The diamonds are
			// credited before the consume result arrives.
			GoogleIAB.consumeProduct( productIdentifier1 );

			MyAudio.PlayOneShot(PurchaseCompleteSound);
					
			allon();
		}
		// Cleared on every matching callback, so a success that arrives after the timeout ends
		// processing without crediting.
		processing = false;
	}	
	
	
	/// <summary>
	/// Every response code ends in the same state: the failure message for 5 seconds, controls
	/// restored, processing cleared and the buy button shown again. No balances change.
	/// </summary>
	private void purchaseFailedEvent( string error, int response )
	{
		UnityEngine.Debug.Log("purchaseFailedEvent: "  + error + " response " + response);
		if(response == 7)
		{
			timer = Time.time + 5;
			NGUITools.SetActive(internetmessage,true);

			timer = Time.time + 5;
			NGUITools.SetActive(internetmessage,true);
			messagelabel.text = "Transaction Failed! Please Try Again Later...";
			allon();
			processing = false;
			print ("Transaction Failed! Maybe Later...");
			NGUITools.SetActive(buy,true);
			
		}
		else
		{
			timer = Time.time + 5;
			NGUITools.SetActive(internetmessage,true);
			messagelabel.text = "Transaction Failed! Please Try Again Later...";
			allon();
			processing = false;
			print ("Transaction Failed! Maybe Later...");
			NGUITools.SetActive(buy,true);
		}
	}
	
	/// <summary>
	/// Only logs. The diamonds were already added in purchaseSucceededEvent, so the consume result
	/// never changes the balance.
	/// </summary>
	private void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		Debug.Log( "Consumed Item Successfully Purchase: " + purchase );
	}
	
	
	/// <summary>
	/// Only logs. Diamonds already credited for this purchase stay in the balance.
	/// </summary>
	private void consumePurchaseFailedEvent( string error )
	{
		Debug.Log( "ConsumepurchaseFailedEvent: " + error );
	}
	
	/// <summary>
	/// Hides the pack list, menu, both arrows, the ad-diamonds button and the buy button while a
	/// purchase runs. Update's early return stops the arrows from coming back while processing is
	/// true.
	/// </summary>
	void alloff()
	{
		NGUITools.SetActive(BuyDiamondsPanel,false);
		NGUITools.SetActive(menu,false);
		NGUITools.SetActive(LeftArrow,false);
		NGUITools.SetActive(RightArrow,false);
		NGUITools.SetActive(AdDiamondsButton,false);
		NGUITools.SetActive(buy,false);
	}
	
	/// <summary>
	/// Shows the menu, both arrows and the ad-diamonds button. The buy button and pack list are not
	/// reshown here. Update then hides whichever arrow the index is at the end of.
	/// </summary>
	void allon()
	{
		NGUITools.SetActive(menu, true);
		NGUITools.SetActive(LeftArrow,true);
		NGUITools.SetActive(RightArrow,true);
		NGUITools.SetActive(AdDiamondsButton,true);
	}
	
}
