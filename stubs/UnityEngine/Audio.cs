// Stand-in for the Unity engine's audio: clips are blank placeholders (1 s); a source logs what it plays.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length = 1;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1;
        public bool loop;
        float playingUntil = -1;
        public bool isPlaying { get { return playingUntil >= 0 && (loop || Time.time < playingUntil); } }
        public void Play()
        {
            playingUntil = Time.time + (clip == null ? 0 : clip.length);
            Log("Play", clip);
        }
        public void Stop() { playingUntil = -1; }
        public void PlayOneShot(AudioClip oneShot) { Log("PlayOneShot", oneShot); }
        void Log(string what, AudioClip c) { Debug.Log("[sound] " + gameObject.name + ": " + what + " " + (c == null ? "(no clip)" : c.name)); }
    }
}
