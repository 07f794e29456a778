/*
 * Moves the camera's height toward the target with SmoothDamp and runs the end-of-level screen.
 * Once carexploded is set by rotate or LookAtMe, following stops and touches on the menu and
 * restart textures become active; each plays a click and starts a coroutine that loads a scene
 * after half a second. TotalDamage shows a star image for a rating of 1 to 3 and saves it in
 * PlayerPrefs under a key chosen by the scene name.
 */
using UnityEngine;
using System.Collections;

public class CameraControlScene01 : MonoBehaviour
{

  public Transform target;
  private bool carexploded;
  public GUITexture gameover;
  public GUITexture totaldamage;
  public GUITexture menu;
  public GUITexture restart;
  private int myvalueconverted;
  public AudioClip click;
  public GUITexture stars;
  public Texture2D[] frames;
  public AudioClip starssnd;
    // The time it takes to smooth to the target position
     public float smoothTime = 0.3F;
     /// <summary>
     /// SmoothDamp reads and updates this through ref every frame, so it has to persist between
     /// frames.
     /// </summary>
     private float yVelocity = 0.0F;
    
    private bool nomorez;
  /// <summary>
  /// True only during the 3 seconds of AdjustSmoothTime; Update uses it to decide which way
  /// smoothTime drifts.
  /// </summary>
  private bool chasing;
   private int camerazoom;
  

  public void Start()
  {
   stars.enabled = false;
   gameover.enabled = false;
   totaldamage.enabled = false;
 camerazoom = 1;
  }
	
  // Update is called once per frame
  public void Update()
  {

    // Changes by 0.001 per frame: it rises to about 0.3 while chasing and falls to about 0
    // otherwise. At 60 frames per second, going from 0.3 down to 0 takes about 300 frames, roughly
    // 5 seconds, and a lower value makes the camera follow more tightly.
    if (chasing == true)
    {
      if (smoothTime <= 0.299F)
       {smoothTime +=0.001F;}
    }
    else if (smoothTime >= 0.001F)
      {smoothTime -=0.001F;}
   

    
    
    // Starts at 0, so on any frame where the target's z is exactly 0 the camera's y is set to 0.
    float newPosition = 0;
    if (carexploded == false)
    {
      if (target.position.z != 0)
        newPosition = Mathf.SmoothDamp(transform.position.y, target.position.y, ref yVelocity, smoothTime);
    
  
      transform.position = new Vector3(transform.position.x, newPosition, transform.position.z); 
     
      }
    
   
    // Touches that began this frame only count after carexploded is set. Menu is tested first, so
    // a touch over both textures triggers only the menu.
    if (Input.touchCount > 0)
    {
      for (int i = 0; i < Input.touchCount; i++) 
      {
        Touch touch = Input.GetTouch (i);
        
        if (touch.phase == TouchPhase.Began)
        {
          if (carexploded == true)
          {
            if (menu.HitTest (touch.position) && menu.enabled == true) 
            { 
              GetComponent<AudioSource>().PlayOneShot(click);
              StartCoroutine(loadmenu()); 
            }
            
            else if (restart.HitTest (touch.position) && restart.enabled == true) 
            { 
              GetComponent<AudioSource>().PlayOneShot(click);
              StartCoroutine(restartlevel()); 
            }   
          
          }
        }  
      }
    }  
  }
  

  

  
  public IEnumerator loadmenu()
  {
    menu.enabled = false;
    // Time scale goes back to 1 before the load, because the next scene keeps whatever scale is
    // set now.
    yield return new WaitForSeconds(0.5F);
  
    Time.timeScale = 1F;
    Application.LoadLevel("Menu");
  }
  
  public IEnumerator restartlevel()
  {
    restart.enabled = false;
    gameover.enabled = false;
    yield return new WaitForSeconds(0.5F);
  
    Time.timeScale = 1F;
    Application.LoadLevel(Application.loadedLevel);
  }


  
  /// <summary>
  /// Sets time scale to 1 first, so the 6-second wait runs at normal speed. Menu and restart are
  /// only enabled after that wait, so they can't be tapped earlier.
  /// </summary>
  public IEnumerator rotate()
  {
    Time.timeScale = 1F;
    gameover.enabled = true;
    gameover.gameObject.SendMessage("FadeIn");
  carexploded = true;

    yield return new WaitForSeconds(6F);
    menu.enabled = true;
    restart.enabled = true;
    menu.gameObject.SendMessage("FadeIn");
    restart.gameObject.SendMessage("FadeIn");
    
    
  }
  
  /// <summary>
  /// A value of 1, 2 or 3 picks frames[0], [1] or [2]. Any other value keeps the old texture, but
  /// the stars are still shown and the value is still saved.
  /// </summary>
  public void TotalDamage(int val)
  {
myvalueconverted = val;
print("myvalueconverted = " + myvalueconverted);

if(myvalueconverted == 1)
{
    stars.texture = frames[0];
}

if(myvalueconverted == 2)
{
        stars.texture = frames[1];
    }


    if(myvalueconverted == 3)
{
        stars.texture = frames[2];
    }

    GetComponent<AudioSource>().PlayOneShot(starssnd);
    
  stars.enabled = true;

    // Scenes map to keys in groups of three, so Scene05 saves to the second level of the second
    // group. Scenes outside Scene01 to Scene12 save nothing.
    if(Application.loadedLevelName == "Scene01")
    { PlayerPrefs.SetInt("CouchJumpLevel1Stars", myvalueconverted); }

    if (Application.loadedLevelName == "Scene02")
    { PlayerPrefs.SetInt("CouchJumpLevel2Stars", myvalueconverted); }

    if (Application.loadedLevelName == "Scene03")
    { PlayerPrefs.SetInt("CouchJumpLevel3Stars", myvalueconverted); }


    if (Application.loadedLevelName == "Scene04")
    { PlayerPrefs.SetInt("HouseRunLevel1Stars", myvalueconverted); }

    if (Application.loadedLevelName == "Scene05")
    { PlayerPrefs.SetInt("HouseRunLevel2Stars", myvalueconverted); }

    if (Application.loadedLevelName == "Scene06")
    { PlayerPrefs.SetInt("HouseRunLevel3Stars", myvalueconverted); }


    if (Application.loadedLevelName == "Scene07")
    { PlayerPrefs.SetInt("OutFlyLevel1Stars", myvalueconverted); }

    if (Application.loadedLevelName == "Scene08")
    { PlayerPrefs.SetInt("OutFlyLevel2Stars", myvalueconverted); }

    if (Application.loadedLevelName == "Scene09")
    { PlayerPrefs.SetInt("OutFlyLevel3Stars", myvalueconverted); }

    if (Application.loadedLevelName == "Scene10")
    { PlayerPrefs.SetInt("ColoradoLevel1Stars", myvalueconverted); }

    if (Application.loadedLevelName == "Scene11")
    { PlayerPrefs.SetInt("ColoradoLevel2Stars", myvalueconverted); }

    if (Application.loadedLevelName == "Scene12")
    { PlayerPrefs.SetInt("ColoradoLevel3Stars", myvalueconverted); }

  }

  public void RemoveStars()
  {
    stars.enabled = false;
  }
  
  public void SmokeGlassBreak()
  {
  
  }

  	public IEnumerator AdjustSmoothTime()
  {
  	chasing = true;
  	yield return new WaitForSeconds(3F);
  	chasing = false;
  }
  
   /// <summary>
   /// Unlike rotate, this stops following at once without fading anything in.
   /// </summary>
   public void LookAtMe()
  {
    carexploded = true;

  }
  


}
