// Stand-in for UnityEngine.Coroutine and the yield instructions (Unity engine); the scheduler class Coroutines is the stand-in's own.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal string method;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal double resumeAt;
        internal int minFrame;
        internal bool done;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame { }

    // As in Unity, a CustomYieldInstruction runs as a nested IEnumerator that keeps the coroutine waiting while keepWaiting holds.
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => !predicate();
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => predicate();
    }

    public sealed class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float seconds;
        double until = -1;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }

        /// <summary>
        /// Timed on Time.unscaledTimeD here, while Unity's WaitForSecondsRealtime reads
        /// Time.realtimeSinceStartup.
        /// </summary>
        public override bool keepWaiting
        {
            get
            {
                if (until < 0)
                    until = Time.unscaledTimeD + seconds;
                bool wait = Time.unscaledTimeD < until - 1e-6;
                if (!wait)
                    until = -1;
                return wait;
            }
        }
    }

    internal static class Coroutines
    {
        static readonly List<Coroutine> running = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        static bool inEndOfFrame;

        internal static void Clear()
        {
            running.Clear();
            invokes.Clear();
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string method)
        {
            if (!owner.gameObject.activeInHierarchy || owner.destroyed)
            {
                Debug.output?.Invoke($"Error: Coroutine couldn't be started because the game object '{owner.name}' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, method = method };
            co.stack.Push(routine);
            running.Add(co);
            Advance(co);
            return co;
        }

        // Runs the coroutine until it waits on something or ends; nested IEnumerators run to their end first.
        static void Advance(Coroutine co)
        {
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Engine.LogException(e);
                    Stop(co);
                    return;
                }
                if (co.done)
                    return;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count > 0)
                        continue;
                    Stop(co);
                    foreach (Coroutine waiting in running.ToArray())
                        if (waiting.wait == co && !waiting.done)
                            Advance(waiting);
                    return;
                }
                object y = top.Current;
                if (y is IEnumerator inner)
                {
                    co.stack.Push(inner);
                    continue;
                }
                if (y is Coroutine other && other.done)
                    continue;
                co.wait = y;
                co.minFrame = y is WaitForEndOfFrame && !inEndOfFrame ? Engine.frame : Engine.frame + 1;
                if (y is WaitForSeconds s)
                    co.resumeAt = Time.timeD + s.seconds;
                return;
            }
        }

        static void Stop(Coroutine co)
        {
            co.done = true;
            running.Remove(co);
        }

        internal static void StopAll(MonoBehaviour owner, string method = null)
        {
            foreach (Coroutine co in running.ToArray())
                if (ReferenceEquals(co.owner, owner) && (method == null || co.method == method))
                    Stop(co);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time) => invokes.Add((owner, method, Time.timeD + time));

        internal static void CancelInvokes(Component owner) => invokes.RemoveAll(i => ReferenceEquals(i.owner, owner));

        internal static void RunTimed()
        {
            foreach (var call in invokes.ToArray())
                if (Time.timeD >= call.at - 1e-6 && invokes.Remove(call))
                    Engine.Send(call.owner, call.method);
            foreach (Coroutine co in running.ToArray())
            {
                bool ready = !co.done && co.minFrame <= Engine.frame && co.wait switch
                {
                    WaitForEndOfFrame => false,
                    WaitForSeconds => Time.timeD >= co.resumeAt - 1e-6,
                    Coroutine other => other.done,
                    _ => true,
                };
                if (ready)
                    Advance(co);
            }
        }

        internal static void RunEndOfFrame()
        {
            inEndOfFrame = true;
            foreach (Coroutine co in running.ToArray())
                if (!co.done && co.wait is WaitForEndOfFrame && co.minFrame <= Engine.frame)
                    Advance(co);
            inEndOfFrame = false;
        }
    }
}
