// Stand-in for UnityEngine.Animator (Unity engine): Play records the state; the clips (length and events) are registered by the scene
// through the stand-in's own AddClip, and the events call the named methods on the MonoBehaviours of the Animator's object.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        class Clip
        {
            public float length;
            public bool loops;
            public (float time, string function)[] events;
        }

        // Shared by clones (a non-serialized reference is copied as is for engine components).
        Dictionary<string, Clip> clips = new Dictionary<string, Clip>();
        float clipTime;
        int plays;

        // stand-in's own
        public string CurrentState { get; private set; }

        // stand-in's own: clips whose state name starts with "Walk" or "Idle" loop.
        public void AddClip(string state, float length, params (float time, string function)[] events) =>
            clips[state] = new Clip { length = length, loops = state.StartsWith("Walk") || state.StartsWith("Idle"), events = events };

        // As with Unity's default normalizedTime, playing the state that is already running does not restart it; a finished clip restarts.
        public void Play(string stateName)
        {
            if (stateName == CurrentState && clips.TryGetValue(stateName, out Clip c) && (c.loops || clipTime < c.length))
                return;
            CurrentState = stateName;
            clipTime = 0;
            plays++;
        }

        internal static void AdvanceAll()
        {
            for (int i = 0, n = Engine.Snapshot(out Component[] all); i < n; i++)
                if (all[i] is Animator a && a.on)
                    a.Advance(Time.deltaTime);
        }

        // Fires the events whose time falls in [clipTime, clipTime + dt) (a clip's end included); stops early if an event plays another state.
        void Advance(float dt)
        {
            if (CurrentState == null || !clips.TryGetValue(CurrentState, out Clip clip) || clipTime >= clip.length && !clip.loops)
                return;
            int playsBefore = plays;
            float end = clipTime + dt;
            while (true)
            {
                float stop = clip.loops ? System.Math.Min(end, clip.length) : end;
                foreach (var e in clip.events)
                    if (e.time >= clipTime && (e.time < stop || !clip.loops && e.time <= clip.length && stop >= clip.length))
                    {
                        Engine.SendToObject(gameObject, e.function, null);
                        if (plays != playsBefore || !on)
                            return;
                    }
                if (!clip.loops || end < clip.length || clip.length <= 0)
                {
                    clipTime = clip.loops ? end : System.Math.Min(end, clip.length);
                    return;
                }
                end -= clip.length;
                clipTime = 0;
            }
        }
    }
}
