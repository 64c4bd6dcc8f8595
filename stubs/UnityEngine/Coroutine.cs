// Stand-ins for UnityEngine's coroutine and yield types, written for this project.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Waits scaled time: while timeScale is 0 it does not finish.
    /// </summary>
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Waits real (unscaled) time, so it finishes while timeScale is 0. The engine runs it as a
    /// nested routine, one step a frame, until it stops waiting.
    /// </summary>
    public class WaitForSecondsRealtime : IEnumerator
    {
        float waitUntil = -1f;
        readonly float waitTime;

        public WaitForSecondsRealtime(float time)
        {
            waitTime = time;
        }

        internal bool keepWaiting
        {
            get
            {
                if (waitUntil < 0f) waitUntil = Time.unscaledTime + waitTime;
                return Time.unscaledTime < waitUntil;
            }
        }

        object IEnumerator.Current { get { return null; } }
        bool IEnumerator.MoveNext() { return keepWaiting; }
        void IEnumerator.Reset() { }
    }

    internal sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingOn;
        internal float resumeAt;
        internal int lastStepFrame;
        internal bool done;
    }
}
