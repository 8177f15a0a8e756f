// Stand-in for the Unity engine (UnityEngine): coroutines and what they wait on.
using System.Collections;

namespace UnityEngine
{
    public class YieldInstruction { }

    /// <summary>Waits in scaled time: it never ends while Time.timeScale is 0.</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal bool done;
        object waiting;
        float due;
        int frame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Ready()
        {
            if (waiting is WaitForSeconds) return Time.time + 1e-4f >= due;
            if (waiting is Coroutine c) return c.done;
            return Time.frameCount > frame;
        }

        internal void Step()
        {
            // Only destruction stops the routine here; in Unity, deactivating the owner's
            // GameObject stops it as well.
            if (done || owner.destroyed) { done = true; return; }
            if (!routine.MoveNext()) { done = true; return; }
            waiting = routine.Current;
            frame = Time.frameCount;
            if (waiting is WaitForSeconds w) due = Time.time + w.seconds;
        }
    }
}
