/*
 * Main menu with play, high score and unlock buttons, checked by touch hit tests. Start shows the
 * unlocked message and hides the unlock button when the "Unlocked" preference exists. Update plays
 * a sound for each began touch over a button. It then either starts a coroutine that loads a scene
 * after half a second, or updates the unlock message according to canMakePayments.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Menu : MonoBehaviour
{
    public GUITexture play;
    public GUITexture highscore;
    public AudioClip playsnd;
    public AudioClip highscoresnd;
    public Texture2D[] frames;
    public GUITexture unlock;
    public GUIText unlocktext;
    private bool canMakePayments;
    private string productIdentifier1;
    public virtual void Start()
    {
        var isTrue = true;
        unlocktext.enabled = false;
        // Only the key's presence counts; its stored value is not read.
        if (PlayerPrefs.HasKey("Unlocked") == isTrue)
        {
            unlock.enabled = false;
            unlocktext.text = ((string)"Game Unlocked");
            unlocktext.enabled = true;
        }
    }

    public virtual void Update()
    {
        var isTrue = true;
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; ++i)
            {
                Touch touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Began && play.HitTest(touch.position))
                {
                    play.texture = frames[0];
                    // WaitForSeconds runs on scaled time, so resetting timeScale to 1 keeps the
                    // half-second delay from stalling if time was paused before; frames needs at
                    // least two entries.
                    Time.timeScale = 1;
                    this.GetComponent<AudioSource>().PlayOneShot(playsnd);
                    StartCoroutine(playscense());
                }
                if (touch.phase == TouchPhase.Began && highscore.HitTest(touch.position))
                {
                    highscore.texture = frames[1];
                    Time.timeScale = 1;
                    this.GetComponent<AudioSource>().PlayOneShot(highscoresnd);
                    StartCoroutine(playhighscore());
                }
                // Requires the unlock button to be enabled, so once Start or an accepted tap hides
                // it, touches on its area are ignored.
                if (touch.phase == TouchPhase.Began && unlock.HitTest(touch.position) && unlock.enabled == isTrue)
                {
                    this.GetComponent<AudioSource>().PlayOneShot(playsnd);
                    if (canMakePayments == isTrue)
                    {
                        unlock.enabled = false;
                        unlocktext.text = ((string)"In Progress... Please Wait for confirmation!");
                        unlocktext.enabled = true;
                    }
                    else
                    {
                        unlocktext.text = ((string)"Can't Connect! Try again later...");
                        unlocktext.enabled = true;
                    }
                }
            }
        }
    }

    public virtual System.Collections.IEnumerator playscense()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Scene1");
    }

    public virtual System.Collections.IEnumerator playhighscore()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("highscore");
    }
}
