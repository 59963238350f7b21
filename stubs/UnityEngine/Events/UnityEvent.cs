// Stand-in for UnityEngine.Events.UnityEvent / UnityEvent<T0> / <T0, T1> and UnityAction (Unity engine).
// AddListener stands for the editor's persistent calls: a call on a UnityEngine.Object keeps (target, method) so Instantiate can remap it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    [Serializable]
    public abstract class UnityEventBase
    {
        class Call
        {
            public object target;
            public MethodInfo method;
            public object[] fixedArgs; // null: the event's own arguments
        }

        List<Call> calls = new List<Call>();

        /// <summary>
        /// A listener added from code is stored the same way as a persistent call, so CloneEvent
        /// copies it and RemapTargets remaps it; in Unity, runtime listeners are not serialized and
        /// a clone does not get them.
        /// </summary>
        protected void AddCall(Delegate call) => calls.Add(new Call { target = call.Target, method = call.Method });

        // stand-in's own: a persistent call with a fixed argument (Unity's "static parameter"); a null argument picks a method without parameters.
        public void AddListener(Object target, string method, object argument)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    ParameterInfo[] ps = m.GetParameters();
                    bool fits = m.Name == method && (argument == null
                        ? ps.Length == 0
                        : ps.Length == 1 && ps[0].ParameterType.IsInstanceOfType(argument));
                    if (fits)
                    {
                        calls.Add(new Call { target = target, method = m, fixedArgs = argument == null ? new object[0] : new[] { argument } });
                        return;
                    }
                }
            throw new ArgumentException($"No method {method} on {target.GetType().Name} for argument {argument}");
        }

        protected void InvokeCalls(object[] args)
        {
            foreach (Call c in calls.ToArray())
            {
                // Unity skips calls whose target object was destroyed.
                if (c.target is Object o && o == null)
                    continue;
                c.method.Invoke(c.target, BindingFlags.DoNotWrapExceptions, null, c.fixedArgs ?? args, null);
            }
        }

        internal UnityEventBase CloneEvent()
        {
            UnityEventBase e = (UnityEventBase)MemberwiseClone();
            e.calls = calls.ConvertAll(c => new Call { target = c.target, method = c.method, fixedArgs = (object[])c.fixedArgs?.Clone() });
            return e;
        }

        internal void RemapTargets(Func<object, object> remap)
        {
            foreach (Call c in calls)
            {
                if (c.target is Object)
                    c.target = remap(c.target);
                if (c.fixedArgs?.Length == 1 && c.fixedArgs[0] is Object)
                    c.fixedArgs[0] = remap(c.fixedArgs[0]);
            }
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => AddCall(call);
        public void Invoke() => InvokeCalls(null);
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => AddCall(call);
        public void Invoke(T0 arg0) => InvokeCalls(new object[] { arg0 });
    }

    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) => AddCall(call);
        public void Invoke(T0 arg0, T1 arg1) => InvokeCalls(new object[] { arg0, arg1 });
    }
}
