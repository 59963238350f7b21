// Stand-in's own: the player loop of the Unity engine (object registry, messages, frame steps).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Object> pendingDestroys = new List<Object>();
        internal static int frame;
        // True while Instantiate builds a clone: its messages wait until the whole tree is copied.
        internal static bool building;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Reset()
        {
            foreach (GameObject go in objects)
                go.destroyed = true;
            foreach (Component c in components)
                c.destroyed = true;
            objects.Clear();
            components.Clear();
            pendingDestroys.Clear();
            Coroutines.Clear();
            Physics2D.pairs.Clear();
            Input.Clear();
            Time.Reset();
            AudioSource.history.Clear();
            Resources.registry.Clear();
            Cursor.current = null;
            Application.quitRequested = false;
            frame = 0;
        }

        /// <summary>
        /// Runs one frame in a fixed order; unlike Unity, no FixedUpdate or LateUpdate message is
        /// sent, and trigger and collision messages go out once per Step instead of on Unity's
        /// fixed-timestep physics steps.
        /// </summary>
        public static void Step(float deltaTime)
        {
            frame++;
            Time.Advance(deltaTime);
            RunStarts();
            Physics2D.SendContacts();
            SendMouseEvents.DoSendMouseEvents();
            for (int i = 0, n = Snapshot(out Component[] all); i < n; i++)
                if (all[i].on && all[i] is MonoBehaviour c)
                {
                    if (!c.started)
                        Start(c);
                    if (c.on)
                        Send(c, "Update");
                }
            Coroutines.RunTimed();
            Animator.AdvanceAll();
            Coroutines.RunEndOfFrame();
            DestroyPending();
            Input.EndFrame();
        }

        static void RunStarts()
        {
            bool again = true;
            while (again)
            {
                again = false;
                for (int i = 0, n = Snapshot(out Component[] all); i < n; i++)
                    if (all[i].on && !all[i].started)
                    {
                        Start(all[i]);
                        again = true;
                    }
            }
        }

        // The components as they are now, to walk while messages add more. One buffer is reused: a fresh copy of this long
        // list several times a frame fills the large-object heap (a full garbage collection every few frames).
        static Component[] snapshot = new Component[0];

        internal static int Snapshot(out Component[] all)
        {
            if (snapshot.Length < components.Count)
                snapshot = new Component[components.Count * 2];
            components.CopyTo(snapshot);
            all = snapshot;
            return components.Count;
        }

        static void Start(Component c)
        {
            c.started = true;
            Send(c, "Start");
        }

        // Brings every component under go to the state its object and `enabled` call for: Awake, OnEnable, OnDisable; coroutines stop when its object goes inactive.
        internal static void Sync(GameObject go)
        {
            var list = new List<Component>();
            go.GetComponentsInChildren(true, list);
            foreach (Component c in list)
                Sync(c);
        }

        internal static void Sync(Component c)
        {
            if (building || c.gameObject == null || c.destroyed)
                return;
            bool live = c.gameObject.IsLive;
            if (live && !c.awoken)
            {
                c.awoken = true;
                Send(c, "Awake");
            }
            bool on = c.gameObject.IsLive && c.IsEnabled;
            if (on != c.on)
            {
                c.on = on;
                Send(c, on ? "OnEnable" : "OnDisable");
            }
            if (!live && c is MonoBehaviour mb)
                Coroutines.StopAll(mb);
        }

        internal static void DestroyPending()
        {
            while (pendingDestroys.Count > 0)
            {
                Object obj = pendingDestroys[0];
                pendingDestroys.RemoveAt(0);
                if (obj.destroyed)
                    continue;
                if (obj is GameObject go)
                {
                    var list = new List<Component>();
                    go.GetComponentsInChildren(true, list);
                    foreach (Component c in list)
                        DestroyComponent(c);
                    go.transform.parent?.children.Remove(go.transform);
                    foreach (Component c in list)
                        c.gameObject.destroyed = true;
                    objects.RemoveAll(o => o.destroyed);
                }
                else if (obj is Component c)
                {
                    // Destroying a Transform on its own is silently skipped here; Unity refuses it
                    // as well but logs an error.
                    if (c is Transform)
                        continue;
                    DestroyComponent(c);
                    c.gameObject.components.Remove(c);
                }
                else
                    obj.destroyed = true;
            }
        }

        static void DestroyComponent(Component c)
        {
            if (c.on)
            {
                c.on = false;
                Send(c, "OnDisable");
            }
            if (c.awoken)
                Send(c, "OnDestroy");
            if (c is MonoBehaviour mb)
                Coroutines.StopAll(mb);
            Coroutines.CancelInvokes(c);
            c.destroyed = true;
            components.Remove(c);
        }

        // Finds a method by name, public or private, declared anywhere in the class hierarchy (cached).
        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found))
                return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1)
                    {
                        found = m;
                        break;
                    }
            return methods[(type, name)] = found;
        }

        // Sends a message as Unity does: the method gets the argument if it takes one; an IEnumerator result runs as a coroutine;
        // an exception is logged and the frame goes on.
        internal static object Send(Object target, string name, object arg = null)
        {
            MethodInfo m = FindMethod(target.GetType(), name);
            if (m == null)
                return null;
            try
            {
                object result = m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 1 ? new[] { arg } : null, null);
                if (result is System.Collections.IEnumerator routine && target is MonoBehaviour mb)
                    mb.StartCoroutine(routine);
                return result;
            }
            catch (Exception e)
            {
                LogException(e);
                return null;
            }
        }

        internal static void LogException(Exception e)
        {
            string where = e.StackTrace?.Split('\n')[0].Trim();
            Debug.output?.Invoke($"Exception: {e.GetType().Name}: {e.Message} {where}");
        }

        internal static void SendToObject(GameObject go, string name, object arg)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour)
                    Send(c, name, arg);
        }
    }
}
