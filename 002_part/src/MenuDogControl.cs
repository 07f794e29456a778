/*
 * Animates a character through its Animation component: Start loops "stands_idle", and the
 * PlayAgain coroutine crossfades through eleven named clips in a fixed order. Each step waits for
 * the clip's length before the next crossfade, so every clip plays about one loop. Because
 * wrapMode is Loop, the final "waving" clip keeps repeating after the sequence ends.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class MenuDogControl : MonoBehaviour
{
    public virtual void Start()
    {
        this.GetComponent<Animation>().wrapMode = WrapMode.Loop;
        this.GetComponent<Animation>().CrossFade("stands_idle");
    }

    /// <summary>
    /// An iterator, so it does nothing unless started with StartCoroutine; every clip name below
    /// must exist on the Animation component for its length lookup to succeed.
    /// </summary>
    public virtual System.Collections.IEnumerator PlayAgain()
    {
        this.GetComponent<Animation>().wrapMode = WrapMode.Loop;
        this.GetComponent<Animation>().CrossFade("applause");
        // Example: with a 2-second "applause" clip, the "dancing" crossfade starts 2 seconds after
        // applause began.
        yield return new WaitForSeconds(this.GetComponent<Animation>()["applause"].length);
        this.GetComponent<Animation>().CrossFade("dancing");
        yield return new WaitForSeconds(this.GetComponent<Animation>()["dancing"].length);
        this.GetComponent<Animation>().CrossFade("excited");
        yield return new WaitForSeconds(this.GetComponent<Animation>()["excited"].length);
        this.GetComponent<Animation>().CrossFade("laying_idle");
        yield return new WaitForSeconds(this.GetComponent<Animation>()["laying_idle"].length);
        this.GetComponent<Animation>().CrossFade("scratching");
        yield return new WaitForSeconds(this.GetComponent<Animation>()["scratching"].length);
        this.GetComponent<Animation>().CrossFade("sitting");
        yield return new WaitForSeconds(this.GetComponent<Animation>()["sitting"].length);
        this.GetComponent<Animation>().CrossFade("sleeping");
        yield return new WaitForSeconds(this.GetComponent<Animation>()["sleeping"].length);
        this.GetComponent<Animation>().CrossFade("sniffing");
        yield return new WaitForSeconds(this.GetComponent<Animation>()["sniffing"].length);
        this.GetComponent<Animation>().CrossFade("standing_on_two_legs");
        yield return new WaitForSeconds(this.GetComponent<Animation>()["standing_on_two_legs"].length);
        this.GetComponent<Animation>().CrossFade("stands_idle");
        yield return new WaitForSeconds(this.GetComponent<Animation>()["stands_idle"].length);
        this.GetComponent<Animation>().CrossFade("waving");
        yield return new WaitForSeconds(this.GetComponent<Animation>()["waving"].length);
    }
}
