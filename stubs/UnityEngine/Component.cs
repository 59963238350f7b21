// Stand-in for UnityEngine.Component and UnityEngine.Behaviour (Unity engine).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Of Unity's component lookups, this stub offers only GetComponent, GetComponentInChildren and
    /// GetComponentsInChildren; GetComponentInParent, GetComponents and the others are not here.
    /// </summary>
    public class Component : Object
    {
        [NonSerialized] GameObject owner;
        // Message state kept by Engine.Sync: Awake sent, OnEnable sent (and no OnDisable since), Start sent.
        [NonSerialized] internal bool awoken, on, started;

        public GameObject gameObject { get => owner; internal set => owner = value; }
        public Transform transform => owner.transform;
        public override string name { get => owner.name; set => owner.name = value; }
        public bool CompareTag(string tag) => owner.CompareTag(tag);

        internal virtual bool IsEnabled => true;

        public T GetComponent<T>() => owner.GetComponent<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => owner.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => owner.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value)
                    return;
                isEnabled = value;
                Engine.Sync(this);
            }
        }

        internal override bool IsEnabled => isEnabled;
    }
}
