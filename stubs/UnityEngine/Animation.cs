// Stand-in for the Unity engine's animation. No controller assets exist: Animator.Play enters a
// state at once, SetTrigger("xT") enters state "x" on the next frame, every clip lasts one second,
// and a finished clip returns to the entry state when one is set. Animation keeps a clip queue.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public string entry;
        string state, pending;
        float time;

        string current { get { return state ?? entry; } }

        public void Play(string stateName)
        {
            state = stateName;
            time = 0f;
            pending = null;
        }

        public void SetTrigger(string trigger)
        {
            pending = trigger.EndsWith("T") ? trigger.Substring(0, trigger.Length - 1) : trigger;
        }

        internal override void Tick(float deltaTime)
        {
            if (pending != null) Play(pending);
            else if ((time += deltaTime) >= 1f && !string.IsNullOrEmpty(entry) && current != entry) Play(entry);
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            return new AnimatorStateInfo(current, time);
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string name;
        public readonly float normalizedTime;

        internal AnimatorStateInfo(string name, float normalizedTime)
        {
            this.name = name;
            this.normalizedTime = normalizedTime;
        }

        public bool IsName(string stateName) { return name == stateName; }
    }

    public enum QueueMode { CompleteOthers, PlayNow }
    public enum PlayMode { StopSameLayer, StopAll }

    public class Animation : Behaviour
    {
        readonly List<string> queue = new List<string>();
        string clip;
        float time;

        public void PlayQueued(string animation, QueueMode queue, PlayMode mode = PlayMode.StopSameLayer)
        {
            if (mode == PlayMode.StopAll) this.queue.Clear();
            if (queue == QueueMode.PlayNow || clip == null)
            {
                clip = animation;
                time = 0f;
            }
            else this.queue.Add(animation);
        }

        public bool IsPlaying(string animation) { return clip == animation; }

        internal override void Tick(float deltaTime)
        {
            if ((time += deltaTime) < 1f || queue.Count == 0) return;
            clip = queue[0];
            queue.RemoveAt(0);
            time = 0f;
        }
    }
}
