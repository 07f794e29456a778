/*
 * Keeps the camera trailing a target along the x axis and drives the level's end screens. It also
 * holds a bottom banner ad, which is created in Start and destroyed in OnDisable. Update eases the
 * camera toward the target until carexploded is set; after that the camera stays where it stopped.
 * TotalDamage, rotate, RemoveStars and LookAtMe are not called within this class and act as its
 * entry points for rating and crash events.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class CameraControlScene04CSharp : MonoBehaviour {
	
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
	private BannerView bannerView;
		
	public GameObject LoadingGO;
	public UILabel LoadingLabel;
	

	
	
	// Use this for initialization
	void Start () {
		camerazoom = 1;
		MyAudio = GetComponent<AudioSource>();
		stars.spriteName = "Level2-NoStars";
		
		string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
			
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
		

		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
			
		// Load the banner with the request.
		bannerView.LoadAd(request);
		
	}

	void OnDisable () {

		// Cleanup -destroy banner view regardless of visibility.
		
		bannerView.Destroy();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// smoothTime drifts by 0.001 per frame: up to about 0.3 while chasing, otherwise down
		// toward zero. From the default 0.3, the follow therefore tightens over roughly 300
		// frames.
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
						
			// Only x is damped, aiming 2.5 units to the +x side of the target. yVelocity carries
			// SmoothDamp's velocity from frame to frame, so resetting it would make the camera
			// jerk.
			float newPosition = Mathf.SmoothDamp (transform.position.x, target.position.x + 2.5F, ref yVelocity, smoothTime);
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
		// timeScale persists across scene loads, so it is restored to 1 before the level reloads.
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
		
		// Values other than 1 to 3 leave the sprite unchanged. For example, 0 keeps the
		// "Level2-NoStars" set in Start, but the sound still plays and the stars are still shown.
		if (myvalueconverted ==1) {
			stars.spriteName = "Level2-1Star";
				} else if (myvalueconverted ==2) {
			stars.spriteName = "Level2-2Star";
				} else if (myvalueconverted ==3) {
			stars.spriteName = "Level2-3Star";
		} 
		
			MyAudio.PlayOneShot (starssnd);
			NGUITools.SetActive (stars.gameObject, true);

		
	}

	void RemoveStars()
	{
		NGUITools.SetActive(stars.gameObject,false);
	}
	
	void LookAtMe()
	{
		carexploded = true;
	}
	

}
