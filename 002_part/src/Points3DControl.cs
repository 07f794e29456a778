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
        // The label lives 2 s. During that time it rises at timing units per second and grows
        // 0.001 in scale per frame.
        UnityEngine.Object.Destroy(this.gameObject, 2);
    }

    public virtual void Update()
    {
        this.transform.Translate(UnityEngine.Vector3.up * UnityEngine.Time.deltaTime * timing, UnityEngine.Space.World);
        // This growth is per frame, not time-scaled, so faster devices grow it more.
        this.transform.localScale = this.transform.localScale + new UnityEngine.Vector3(.00100000F, .00100000F, 0);
    }
}
