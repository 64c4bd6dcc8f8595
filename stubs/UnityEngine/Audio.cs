// Stand-ins for UnityEngine's AudioSource and AudioClip, written for this project. No sound is
// made: a source keeps its state and records what it was asked to play.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        float volumeValue = 1f;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }
        public float volume { get { return volumeValue; } set { volumeValue = Mathf.Clamp01(value); } }

        /// <summary>
        /// The last one-shot asked for.
        /// </summary>
        public AudioClip lastOneShot { get; private set; }

        public void Play() { Play(0); }
        public void Play(ulong delay) { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            lastOneShot = clip;
        }
    }
}
