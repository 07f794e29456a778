/*
 * Breaks a glass object once: emits every assigned particle emitter, plays the break sound, spawns
 * a copy of points3d showing "$75" at this position and destroys this object after three seconds.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GlassBreakControl : MonoBehaviour
{
    public ParticleEmitter[] Emitter;
    public AudioClip glassbreak;
    private bool broken;
    public TextMesh points3d;
    public virtual void BreakGlass()
    {
        // The broken flag makes later calls during those three seconds do nothing.
        if (!broken)
        {
            broken = true;
            foreach (ParticleEmitter emitter in Emitter) emitter.Emit();
            this.GetComponent<AudioSource>().PlayOneShot(glassbreak);
            points3d.text = "$75";
            Instantiate(points3d, this.transform.position, points3d.transform.rotation);
            Destroy(this.gameObject, 3);
        }
    }
}
