/*
 * Floating score text: plays pointssound once, rises at timing units per second in world space and
 * is destroyed after two seconds.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Points3DControl : MonoBehaviour
{
    public AudioClip pointssound;
    public int timing;
    public virtual void Start()
    {
        this.GetComponent<AudioSource>().PlayOneShot(pointssound);
        UnityEngine.Object.Destroy(this.gameObject, 2);
    }

    public virtual void Update()
    {
        this.transform.Translate(Vector3.up * Time.deltaTime * timing, Space.World);
        // Growth is per frame, not per second: at 60 frames per second, the x and y scale each
        // grow by about 0.12 over the two seconds.
        this.transform.localScale = this.transform.localScale + new Vector3(0.001f, 0.001f, 0);
    }
}
