/*
 * Drives the level-select screen. Touches pick one of three levels, and the choice is passed to
 * the next scene through the static CurrentState and currentlock. A level counts as unlocked when
 * its button texture is the expected entry of MyMaterial; otherwise the Unlock button replaces
 * Continue. Tapping Unlock or remove-ads starts a purchase: the buttons are switched off, a 30 s
 * timeout is armed, and the status text is shown. IsSuccessful, IsFailed, IsCancelled and TimedOut
 * each end that state and switch the buttons back on. The nointernet text doubles as a status line
 * that Update hides 5 s after it was last set, as long as purchasing is possible.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class SellectControl : MonoBehaviour
{
    /// <summary>
    /// Static, so it keeps the selected level across scene loads for whatever scene reads it.
    /// </summary>
    [System.NonSerialized]
    public static string CurrentState;
    /// <summary>
    /// "Yes" while the selected level is locked, "No" otherwise. Update uses it to switch between
    /// the Unlock and Continue buttons.
    /// </summary>
    [System.NonSerialized]
    public static string currentlock;
    public Texture[] MyMaterial;
    private float fireRate = 10;
    private float nextFire = 0;
    private float fireRate2 = 2;
    private float nextFire2 = 0;
    public GUITexture Continue;
    public GUITexture Unlock;
    public GUITexture LevelCouchJump;
    public GUITexture LevelOutFly;
    public GUITexture LevelHouseRun;
    public AudioClip click;
    public GUITexture menu;
    /// <summary>
    /// True only when the device reports a network connection at Awake. Every purchase tap is gated
    /// on it.
    /// </summary>
    private bool CanPurchase = false;
    public GUIText nointernet;
    /// <summary>
    /// Time after which the status text may be hidden.
    /// </summary>
    private float timer;
    /// <summary>
    /// True from a purchase tap until a result callback or the timeout clears it. While true, the
    /// Unlock/Continue switch in Update is held back.
    /// </summary>
    private bool processing = false;
    private string buystate;
    private string productIdentifier1;
    public GUITexture removeads;
    /// <summary>
    /// Deadline 30 s after a purchase tap, after which Update calls TimedOut.
    /// </summary>
    private float timeout = 0;

    public virtual void Awake()
    {
        // Without a connection, the no-internet text stays visible and remove-ads is hidden.
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            CanPurchase = true;
            nointernet.enabled = false;
        }
        else
        {
            removeads.enabled = false;
        }
        // Unknown or unset states fall back to CouchJump so the static fields are never left with
        // a value that no branch handles.
        Unlock.enabled = false;
        // Any value other than the three known levels falls back to the free CouchJump level,
        // unlocked.
        if (CurrentState != "CouchJump" && CurrentState != "OutFly" && CurrentState != "HouseRun")
        {
            CurrentState = "CouchJump";
            currentlock = "No";
        }
    }

    public virtual void Start()
    {
        bool installed = true;
        // installed is true, so this hides remove-ads once ads are already removed, or when
        // purchasing is not possible.
        if (PlayerPrefs.HasKey("NoAds") == installed || CanPurchase == false)
        {
            removeads.enabled = false;
        }
        // These are the textures that the tap handlers compare against to treat a level as
        // unlocked.
        LevelOutFly.texture = MyMaterial[1];
        LevelHouseRun.texture = MyMaterial[0];
    }

    public virtual void Update()
    {
        if (processing && timeout < Time.time)
        {
            TimedOut();
        }
        // The status text is hidden only with a connection and no purchase running, so the
        // no-internet message stays up offline.
        if (timer < Time.time && nointernet.enabled && CanPurchase && !processing)
        {
            nointernet.enabled = false;
        }
        // Swaps Continue for Unlock while the selection is locked. After a purchase callback sets
        // currentlock to "No", the else branch swaps them back.
        if (currentlock == "Yes" && Unlock.enabled != true && !processing)
        {
            Unlock.enabled = true;
            Continue.enabled = false;
        }
        else
        {
            if (Unlock.enabled && currentlock == "No")
            {
                Continue.enabled = true;
                Unlock.enabled = false;
            }
        }
        if (Input.touchCount > 0)
        {
            for (var i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                // Continue, remove-ads and Unlock act when the touch ends; the level and menu
                // buttons act when it begins.
                if (touch.phase == TouchPhase.Ended)
                {
                    if (Continue.HitTest(touch.position) && Continue.enabled)
                    {
                        GetComponent<AudioSource>().Stop();
                        GetComponent<AudioSource>().volume = 1f;
                        GetComponent<AudioSource>().PlayOneShot(click);
                        StartCoroutine(loadselect());
                    }
                    if (removeads.HitTest(touch.position) && removeads.enabled && CanPurchase)
                    {
                        GetComponent<AudioSource>().Stop();
                        GetComponent<AudioSource>().volume = 1f;
                        GetComponent<AudioSource>().PlayOneShot(click);
                        // Arms the timeout and keeps the status text up for at least 5 s while the
                        // store responds.
                        timeout = Time.time + 30f;
                        processing = true;
                        timer = Time.time + 5f;
                        nointernet.text = "In Progress... Please Wait for confirmation!";
                        nointernet.enabled = true;
                        productIdentifier1 = "LanraFen.MonsterTruck.MTMADS";
                        buystate = "MTMADS";
                        // Switches off the level, menu and Unlock buttons so no second purchase or
                        // scene change can start while this one is pending.
                        alloff();
                    }
                    if (Unlock.HitTest(touch.position) && Unlock.enabled && CanPurchase)
                    {
                        GetComponent<AudioSource>().Stop();
                        GetComponent<AudioSource>().volume = 1f;
                        // Unlock buys the product for the selected level. For CouchJump nothing
                        // happens except that the music stops.
                        if (CurrentState == "OutFly")
                        {
                            GetComponent<AudioSource>().PlayOneShot(click);
                            timeout = Time.time + 30f;
                            processing = true;
                            timer = Time.time + 5f;
                            nointernet.text = "In Progress... Please Wait for confirmation!";
                            nointernet.enabled = true;
                            productIdentifier1 = "LanraFen.MonsterTruck.OutFly";
                            buystate = "OutFlyState";
                            alloff();
                        }
                        else
                        {
                            if (CurrentState == "HouseRun")
                            {
                                GetComponent<AudioSource>().PlayOneShot(click);
                                timeout = Time.time + 30f;
                                processing = true;
                                timer = Time.time + 5f;
                                nointernet.text = "In Progress... Please Wait for confirmation!";
                                nointernet.enabled = true;
                                productIdentifier1 = "LanraFen.MonsterTruck.HouseRun";
                                buystate = "HouseRunState";
                                alloff();
                            }
                        }
                    }
                }
                if (touch.phase == TouchPhase.Began)
                {
                    if (LevelCouchJump.HitTest(touch.position) && LevelCouchJump.enabled)
                    {
                        GetComponent<AudioSource>().volume = 1f;
                        GetComponent<AudioSource>().PlayOneShot(click);
                        CurrentState = "CouchJump";
                        currentlock = "No";
                        StartCoroutine(loadselect());
                    }
                    if (LevelOutFly.HitTest(touch.position) && LevelOutFly.enabled)
                    {
                        GetComponent<AudioSource>().volume = 1f;
                        GetComponent<AudioSource>().PlayOneShot(click);
                        CurrentState = "OutFly";
                        // Compares texture references. Only the exact MyMaterial[1] object counts
                        // as unlocked and loads at once; any other texture marks the level as
                        // locked and prompts to unlock.
                        if (LevelOutFly.texture == MyMaterial[1])
                        {
                            currentlock = "No";
                            StartCoroutine(loadselect());
                        }
                        else
                        {
                            // Locked: store the lock so Update shows Unlock, and show the prompt
                            // for 5 s. Offline, the text is not changed, so the no-internet
                            // message remains.
                            currentlock = "Yes";
                            timer = Time.time + 5f;
                            if (CanPurchase)
                            {
                                nointernet.text = "Unlock by tapping Unlock Button";
                            }
                            nointernet.enabled = true;
                        }
                    }
                    if (LevelHouseRun.HitTest(touch.position) && LevelHouseRun.enabled)
                    {
                        GetComponent<AudioSource>().volume = 1f;
                        GetComponent<AudioSource>().PlayOneShot(click);
                        CurrentState = "HouseRun";
                        if (LevelHouseRun.texture == MyMaterial[0])
                        {
                            currentlock = "No";
                            StartCoroutine(loadselect());
                        }
                        else
                        {
                            currentlock = "Yes";
                            timer = Time.time + 5f;
                            if (CanPurchase)
                            {
                                nointernet.text = "Unlock by tapping Unlock Button";
                            }
                            nointernet.enabled = true;
                        }
                    }
                    else
                    {
                        // The menu button is checked only when this touch missed the HouseRun
                        // button.
                        if (menu.HitTest(touch.position) && menu.enabled)
                        {
                            GetComponent<AudioSource>().volume = 1f;
                            GetComponent<AudioSource>().PlayOneShot(click);
                            StartCoroutine(loadmenu());
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Disables Continue and menu at once to block double taps, then waits 0.5 s so the click sound
    /// plays before the load.
    /// </summary>
    public virtual IEnumerator loadselect()
    {
        Continue.enabled = false;
        menu.enabled = false;
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Sellect2");
    }

    public virtual IEnumerator loadmenu()
    {
        menu.enabled = false;
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Menu");
    }

    /// <summary>
    /// Enables only the buttons that alloff switched off. Continue and remove-ads are not touched.
    /// </summary>
    public virtual void alloff()
    {
        Unlock.enabled = false;
        LevelCouchJump.enabled = false;
        LevelOutFly.enabled = false;
        LevelHouseRun.enabled = false;
        menu.enabled = false;
    }

    /// <summary>
    /// Turns Unlock back on as well. If currentlock is "No", the next Update hides Unlock again and
    /// shows Continue.
    /// </summary>
    public virtual void allon()
    {
        Unlock.enabled = true;
        LevelCouchJump.enabled = true;
        LevelOutFly.enabled = true;
        LevelHouseRun.enabled = true;
        menu.enabled = true;
    }

    public virtual void IsSuccessful(object productIdentifier)
    {
        // Acts only when the reported product matches the one requested and a purchase is pending.
        // object.Equals compares the strings by value and allows null.
        if (object.Equals(productIdentifier1, productIdentifier) && processing)
        {
            timer = Time.time + 5f;
            nointernet.enabled = true;
            nointernet.text = "Purchase Completed! You unlocked " + buystate;
            if (buystate == "OutFlyState")
            {
                PlayerPrefs.SetString("OutFlyState", buystate);
                LevelOutFly.texture = MyMaterial[4];
            }
            else
            {
                if (buystate == "HouseRunState")
                {
                    PlayerPrefs.SetString("HouseRunState", buystate);
                    LevelHouseRun.texture = MyMaterial[4];
                }
                else
                {
                    if (buystate == "MTMADS")
                    {
                        PlayerPrefs.SetString("NoAds", buystate);
                        removeads.enabled = false;
                        nointernet.text = "Purchase Completed! Ads removed (Restart Game)";
                    }
                }
            }
        }
        // Runs even when the product did not match: the lock is cleared, the buttons come back,
        // and the pending state ends.
        currentlock = "No";
        allon();
        processing = false;
    }

    /// <summary>
    /// The failure, cancel and timeout handlers differ only in their message. Each shows it for 5 s
    /// and restores the buttons.
    /// </summary>
    public virtual void IsFailed()
    {
        timer = Time.time + 5f;
        nointernet.enabled = true;
        nointernet.text = "Transaction Failed! Please Try Again Later...";
        allon();
        processing = false;
    }

    public virtual void IsCancelled()
    {
        timer = Time.time + 5f;
        nointernet.enabled = true;
        nointernet.text = "Transaction Cancelled! Maybe Later...";
        allon();
        processing = false;
    }

    /// <summary>
    /// Called from Update once the 30 s deadline passes while a purchase is still pending.
    /// </summary>
    public virtual void TimedOut()
    {
        timer = Time.time + 5f;
        nointernet.enabled = true;
        nointernet.text = "Transaction Timed Out! Please Try Again...";
        allon();
        processing = false;
    }

    public virtual void Main()
    {
    }
}
