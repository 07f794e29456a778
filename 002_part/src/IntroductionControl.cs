/*
 * Intro screen that moves to the "Menu" scene in one of two ways: through an asynchronous load
 * five seconds after Start, or half a second after any touch begins, with a click sound.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class IntroductionControl : MonoBehaviour
{
    public AudioClip click;
    private AsyncOperation async;
    public virtual void Start()
    {
        StartCoroutine(loadmenuinfive());
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; ++i)
            {
                // Each touch that begins starts its own click and load coroutine, so several
                // fingers in one frame start several loads.
                if (Input.GetTouch(i).phase == TouchPhase.Began)
                {
                    this.GetComponent<AudioSource>().PlayOneShot(click);
                    StartCoroutine(loadmenu());
                }
            }
        }
    }

    public virtual System.Collections.IEnumerator loadmenu()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Menu");
    }

    public virtual System.Collections.IEnumerator loadmenuinfive()
    {
        yield return new WaitForSeconds(5);
        async = Application.LoadLevelAsync("Menu");
        yield return async;
    }
}
