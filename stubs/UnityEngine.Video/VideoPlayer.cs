// Stand-in for UnityEngine.Video, written for this project. A clip plays in real time and raises
// loopPointReached when it reaches its length. A url source needs the network, which this machine
// lacks, so it never plays.
namespace UnityEngine.Video
{
    public enum VideoSource
    {
        VideoClip = 0,
        Url = 1
    }

    public class VideoClip : Object
    {
        public double length { get; set; }
    }

    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        public event EventHandler loopPointReached;

        public VideoSource source { get; set; }
        public string url { get; set; }
        public VideoClip clip { get; set; }
        public bool isPlaying { get; private set; }
        double time;

        bool Playable { get { return source == VideoSource.VideoClip && clip != null; } }

        /// <summary>
        /// Nothing to load ahead here: a clip is at hand and a url cannot be reached.
        /// </summary>
        public void Prepare()
        {
        }

        public void Play()
        {
            isPlaying = Playable;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void Stop()
        {
            isPlaying = false;
            time = 0;
        }

        internal void Advance(float dt)
        {
            if (!isPlaying) return;
            time += dt;
            if (time < clip.length) return;
            Stop();
            loopPointReached?.Invoke(this);
        }
    }
}
