/*
 * Follows a target on the x axis like the other camera script and manages the level's star rating,
 * end screens and full-screen ads. Awake creates and loads an interstitial and a rewarded video
 * and attaches handlers that only print; OnDestroy removes them. A PlayerPrefs counter, read in
 * Start, is bumped by each TotalDamage call, and every second call, counted across scene loads,
 * triggers ShowAd. ShowAd shows whichever ad is ready, preferring the video, and otherwise
 * requests new ones.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class CameraControlScene07CSharp : MonoBehaviour {
	
	public float smoothTime = 0.3f;
	public Transform target;
	private bool carexploded;
	public GameObject gameover;
	private int myvalueconverted;
	public AudioClip click;
	public UISprite stars;
	public AudioClip starssnd;	
	private float yVelocity= 0.0F;
	private bool nomorez = false;
	private bool chasing =false;
	private int camerazoom;
	private AudioSource MyAudio;
	
	public GameObject LoadingGO;
	public UILabel LoadingLabel;

	private InterstitialAd interstitial;
	private RewardBasedVideoAd rewardBasedVideo;
	
	/// <summary>
	/// Counts TotalDamage calls since the last ad attempt. It is mirrored in PlayerPrefs under
	/// "AddShowCounter" so the count carries across restarts and scene loads.
	/// </summary>
	private int AddShowCounter;

	/// <summary>
	/// Loading starts in Awake, so the ads can finish loading while the level is played.
	/// </summary>
	void Awake()
	{
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		interstitial = new InterstitialAd(adUnitId);
		
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
		
		string adUnitIdVideo = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		
		// Create an empty ad request.
		AdRequest requestVideo = new AdRequest.Builder().Build();
		rewardBasedVideo.LoadAd(requestVideo, adUnitIdVideo);
		
		
		interstitial.OnAdClosed += HandleOnAdClosed;
		rewardBasedVideo.OnAdRewarded += AdRewarded;
		rewardBasedVideo.OnAdClosed += HandleOnAdClosed;
		
	}
	
	void OnDestroy()
	{
		// The interstitial goes with the scene; the shared video ad keeps no handler of this one.
		interstitial.OnAdClosed -= HandleOnAdClosed;
		interstitial.Destroy();
		rewardBasedVideo.OnAdRewarded -= AdRewarded;
		rewardBasedVideo.OnAdClosed -= HandleOnAdClosed;
	}
	
	
	// Use this for initialization
	void Start () {
		camerazoom = 1;
		MyAudio = GetComponent<AudioSource>();
		stars.spriteName = "Level3-NoStars";

		// When the key was never saved, counting starts at 0.
		if(PlayerPrefs.HasKey("AddShowCounter"))
		{
			AddShowCounter = PlayerPrefs.GetInt("AddShowCounter");
		}else
		{
			AddShowCounter = 0;
		}

	}
	
	// Update is called once per frame
	void Update () {
		
		if (chasing)
		{
			if(smoothTime<=0.299)
			{
				smoothTime = smoothTime + 0.001f;
			}
		}else
		{
			if(smoothTime>=0.001)
			{
				smoothTime = smoothTime - 0.001f;
			}
		}
		
		
		if (!carexploded) {
			
			// Same x-only damping as the other camera script, but here the camera aims 4 units to
			// the +x side of the target.
			float newPosition = Mathf.SmoothDamp (transform.position.x, target.position.x + 4F, ref yVelocity, smoothTime);
			transform.position = new Vector3(newPosition,transform.position.y,transform.position.z);
		}
	}
	
	
	
	
	
	public void loadmenu()
	{
		StartCoroutine(HeadToMenu());

	}
	
	
	IEnumerator HeadToMenu()
	{
		NGUITools.SetActive(LoadingGO,true);
		LoadingLabel.text = "Yupeeee going to the park!";
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Menu");
		
	}
	
	public void restartlevel()
	{
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
		
	}
	
	
	void rotate()
	{
		Time.timeScale=1;
		NGUITools.SetActive(gameover,true);
		carexploded = true;
		
	}
	
	
	void TotalDamage (int val)
	{
		
		myvalueconverted = val;
		print ("myvalueconverted = " + myvalueconverted);		
		
		if (myvalueconverted ==1) {
			stars.spriteName = "Level3-1Star";
		} else if (myvalueconverted ==2) {
			stars.spriteName = "Level3-2Star";
		} else if (myvalueconverted ==3) {
			stars.spriteName = "Level3-3Star";
		} 
		
		
		
		MyAudio.PlayOneShot (starssnd);
		NGUITools.SetActive (stars.gameObject, true);
		
		// The count is saved before the threshold check so it survives a scene load. For example,
		// a stored 1 becomes 2, is written, is reset to 0 and written again, and ShowAd runs; a
		// stored 0 just becomes 1 and no ad is shown.
		AddShowCounter++;
		
		PlayerPrefs.SetInt("AddShowCounter",AddShowCounter);
		
		if(AddShowCounter>=2)
		{
			AddShowCounter = 0;
			PlayerPrefs.SetInt("AddShowCounter",AddShowCounter);
			
			
			ShowAd();
		}
		
		
		
	}
	
	void HandleOnAdClosed(object sender, System.EventArgs args)
	{
		// Shared by the interstitial and the rewarded video; it only logs, so closing either ad
		// changes no game state.
		print ("Add Closed");	
		
		
		
	}
	
	
	
	void AdRewarded(object sender, Reward amount)
	{
		print ("Add Rewarded");		
	}

	
	void RemoveStars()
	{
		NGUITools.SetActive(stars.gameObject,false);
	}
	
	void LookAtMe()
	{
		carexploded = true;
	}
	
	
	public void ShowAd()
	{
		// The rewarded video wins when both ads are ready. When neither is ready, nothing is shown
		// now, and fresh requests are made so a later ShowAd can find one loaded.
		if(rewardBasedVideo.IsLoaded())
		{
			rewardBasedVideo.Show();
			
			
		}else if(interstitial.IsLoaded())
		{
			interstitial.Show();
			
		}else 
		{
			string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
			// The old interstitial is released; the new one gets the same close handler as Awake's.
			interstitial.Destroy();
			interstitial = new InterstitialAd(adUnitId);
			interstitial.OnAdClosed += HandleOnAdClosed;
			
			// Create an empty ad request.
			AdRequest request = new AdRequest.Builder().Build();
			
			// Load the interstitial with the request.
			interstitial.LoadAd(request);
			
			string adUnitIdVideo = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";
			// RewardBasedVideoAd.Instance is a shared singleton, so the handlers attached in Awake
			// stay on it until OnDestroy.
			rewardBasedVideo = RewardBasedVideoAd.Instance;
			
			// Create an empty ad request.
			AdRequest requestVideo = new AdRequest.Builder().Build();
			rewardBasedVideo.LoadAd(requestVideo, adUnitIdVideo);
			
		}
	}
	
}
