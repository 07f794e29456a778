/*
 * Drives a menu screen. Every ten seconds it swaps MyBody's main texture to the next of 27
 * textures. Touches on the play, shop and cash buttons shrink a button while held and load a scene
 * on release. Awake also loads the saved "MyDog" preference into the static MyTruck, defaulting to
 * 0, so other code can read it without a reference to this component. Each load coroutine waits
 * half a second, which lets the click sound play before the scene changes.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class MenuControl : MonoBehaviour
{
    public Texture[] MyMaterial;
    public Renderer MyBody;
    private int randmaterial;
    private float fireRate = 10f;
    private float nextFire = 0.0F;
    public Transform target;
    public GUITexture play;
    public GUITexture shop;
    public GUITexture cash;
    public GUITexture leaderboard;
    public GUITexture achievement;
    public GUITexture friendrequest;
    public AudioClip click;
    public static int MyTruck;
    public virtual void Awake()
    {
        randmaterial = 0;
        MyBody.material.mainTexture = MyMaterial[randmaterial];
        // Leaves the index at -1, so the first texture swap in Update increments it back to 0 and
        // shows texture 0 again rather than skipping it.
        randmaterial--;
        if (PlayerPrefs.HasKey("MyDog")) MyTruck = PlayerPrefs.GetInt("MyDog"); else MyTruck = 0;
    }

    public virtual void Update()
    {
        if (Time.time > nextFire)
        {
            nextFire = Time.time + fireRate;
            randmaterial++;
            // Indices run from 0 to 26, so MyMaterial needs at least 27 entries.
            if (randmaterial > 26) randmaterial = 0;
            MyBody.material.mainTexture = MyMaterial[randmaterial];
        }
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; ++i)
            {
                Touch touch = Input.GetTouch(i);
                // An action fires only when a touch ends over an enabled button; touches in the
                // Moved phase change neither the action nor the button size.
                if (touch.phase == TouchPhase.Ended)
                {
                    // loadselect and loadshop disable their button, so further taps on it are
                    // ignored during the half-second delay; loadmorecash leaves cash enabled.
                    if ((play.HitTest(touch.position) && play.enabled))
                    {
                        this.GetComponent<AudioSource>().volume = 1;
                        this.GetComponent<AudioSource>().PlayOneShot(click);
                        StartCoroutine(loadselect());
                    }
                    if ((shop.HitTest(touch.position) && shop.enabled))
                    {
                        this.GetComponent<AudioSource>().volume = 1;
                        this.GetComponent<AudioSource>().PlayOneShot(click);
                        StartCoroutine(loadshop());
                    }
                    if ((cash.HitTest(touch.position) && cash.enabled))
                    {
                        this.GetComponent<AudioSource>().volume = 1;
                        this.GetComponent<AudioSource>().PlayOneShot(click);
                        StartCoroutine(loadmorecash());
                    }
                }
                if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Began)
                {
                    if ((play.HitTest(touch.position) && play.enabled))
                    {
                        // Pressed sizes stay centred on the button because each x and y offset is
                        // minus half the width and height; play shrinks from 200 by 100 to 160 by
                        // 80.
                        play.pixelInset = new Rect(-80, -40, 160, 80);
                    }
                    else
                    {
                        play.pixelInset = new Rect(-100, -50, 200, 100);
                    }
                    if ((shop.HitTest(touch.position) && shop.enabled))
                    {
                        shop.pixelInset = new Rect(-50, -20, 100, 40);
                    }
                    else
                    {
                        shop.pixelInset = new Rect(-70, -35, 140, 70);
                    }
                    if ((cash.HitTest(touch.position) && cash.enabled))
                    {
                        cash.pixelInset = new Rect(-60, -20, 120, 40);
                    }
                    else
                    {
                        cash.pixelInset = new Rect(-75, -37.5f, 150, 75);
                    }
                }
            }
        }
        else
        {
            // With no touches, all three buttons return to their normal sizes, which also undoes
            // the pressed size after a release.
            play.pixelInset = new Rect(-100, -50, 200, 100);
            shop.pixelInset = new Rect(-70, -35, 140, 70);
            cash.pixelInset = new Rect(-75, -37.5f, 150, 75);
        }
    }

    public virtual System.Collections.IEnumerator loadselect()
    {
        play.enabled = false;
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Sellect");
    }

    public virtual System.Collections.IEnumerator loadshop()
    {
        shop.enabled = false;
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Shop");
    }

    public virtual System.Collections.IEnumerator loadmorecash()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Cash");
    }

    public virtual System.Collections.IEnumerator loadonline()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("OnlineScene01");
    }
}
