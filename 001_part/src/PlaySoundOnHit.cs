/*
 * Plays MyAudio when this object hits a collider or enters a trigger tagged Ground, and skips the
 * call while the clip is still playing so repeated hits do not restart it.
 */
using UnityEngine;

public class PlaySoundOnHit : MonoBehaviour {

    public AudioSource MyAudio;

    void Start()
    {
        MyAudio.GetComponent<AudioSource>();
    }

    protected void OnCollisionEnter(Collision collisionInfo)
    {
        if (!MyAudio.isPlaying)
        {
            if ( collisionInfo.collider.gameObject.tag == "Ground" )
            {
                MyAudio.Play();
            }
        }
    }


    protected void OnTriggerEnter(Collider other)
    {
        if (!MyAudio.isPlaying)
        {
            if (other.GetComponent<Collider>().gameObject.tag == "Ground")
            {
                MyAudio.Play();
            }
        }
    }

	
}
