// Stand-in's own: what Unity's serializer does for Object.Instantiate (copy the serialized fields of a whole object tree, pointing
// references inside the tree at the clone) and for new components and assets (null serialized fields get empty values).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    internal static class Serializer
    {
        const int MaxDepth = 10;

        static bool IsEngine(Type t) => t.Assembly == typeof(Serializer).Assembly;

        static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

        // A [Serializable] class or struct of the game's (not .NET's own collections or delegates).
        static bool IsSerializableType(Type t) =>
            t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly;

        static bool IsSerializedType(Type t)
        {
            if (t.IsArray || IsList(t))
            {
                Type e = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                return (!t.IsArray || t.GetArrayRank() == 1) && !e.IsArray && !IsList(e) && IsSerializedType(e);
            }
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
                || typeof(UnityEventBase).IsAssignableFrom(t) || t.IsValueType && IsEngine(t) || IsSerializableType(t);
        }

        // The game's classes: public or [SerializeField] fields, not static, readonly or [NonSerialized], of a serialized type.
        // The engine's own components: every instance field but [NonSerialized] ones and delegates (their inspector state).
        static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false))
                        continue;
                    if (IsEngine(t) ? !typeof(Delegate).IsAssignableFrom(f.FieldType)
                        : (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && IsSerializedType(f.FieldType))
                        yield return f;
                }
        }

        static void CopyFields(object source, object target, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo f in Fields(source.GetType()))
                f.SetValue(target, Copy(f.GetValue(source), map, depth));
        }

        static object Copy(object value, Dictionary<Object, Object> map, int depth)
        {
            switch (value)
            {
                case null:
                case string:
                    return value;
                case Object o:
                    return map.TryGetValue(o, out Object mapped) ? mapped : o;
                case UnityEventBase e:
                    UnityEventBase clone = e.CloneEvent();
                    clone.RemapTargets(x => x is Object xo && map.TryGetValue(xo, out Object m) ? m : x);
                    return clone;
                case Array a:
                    Array array = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++)
                        array.SetValue(Copy(a.GetValue(i), map, depth), i);
                    return array;
            }
            Type t = value.GetType();
            if (IsList(t))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)value)
                    list.Add(Copy(item, map, depth));
                return list;
            }
            if (t.IsValueType || !IsSerializableType(t) || depth >= MaxDepth)
                return value;
            object copy = Activator.CreateInstance(t, true);
            CopyFields(value, copy, map, depth + 1);
            return copy;
        }

        // Null serialized fields of the game's classes get what Unity's serializer gives them: "", empty arrays and lists, new
        // [Serializable] objects and UnityEvents (Object references stay null).
        internal static void FillNulls(object obj, int depth = 0)
        {
            foreach (FieldInfo f in Fields(obj.GetType()))
            {
                if (IsEngine(f.DeclaringType))
                    continue;
                Type t = f.FieldType;
                object value = f.GetValue(obj);
                if (value == null)
                {
                    value = t == typeof(string) ? "" : t.IsArray ? Array.CreateInstance(t.GetElementType(), 0)
                        : IsList(t) || typeof(UnityEventBase).IsAssignableFrom(t) || IsSerializableType(t) && !t.IsValueType ? Activator.CreateInstance(t, true)
                        : null;
                    f.SetValue(obj, value);
                }
                if (depth < MaxDepth && value != null && !t.IsValueType && IsSerializableType(t) && !typeof(UnityEventBase).IsAssignableFrom(t))
                    FillNulls(value, depth + 1);
            }
        }

        internal static T Instantiate<T>(T original, Transform parent, Vector3? position, Quaternion? rotation) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            if (original is ScriptableObject asset)
            {
                var copy = (ScriptableObject)Activator.CreateInstance(asset.GetType(), true);
                CopyFields(asset, copy, map, 0);
                copy.name = asset.name + "(Clone)";
                ScriptableObject.Load(copy);
                return copy as T;
            }
            // Only GameObjects, Components and ScriptableObjects are cloned here. A null original,
            // or any other Object such as a Material, throws NullReferenceException on this line,
            // unlike Unity, which throws ArgumentException for null and clones other assets.
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var pairs = new List<(Component, Component)>();
            Engine.building = true;
            GameObject root;
            try
            {
                root = Clone(source, map, pairs);
                foreach (var (from, to) in pairs)
                {
                    CopyFields(from, to, map, 0);
                    FillNulls(to);
                }
                root.name = source.name + "(Clone)";
                Transform t = root.transform;
                if (parent != null)
                    t.SetParent(parent, false);
                if (position.HasValue || parent == null)
                {
                    t.position = position ?? source.transform.position;
                    t.rotation = rotation ?? source.transform.rotation;
                }
            }
            finally
            {
                Engine.building = false;
            }
            Engine.Sync(root);
            return (T)map[original];
        }

        static GameObject Clone(GameObject source, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var go = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            go.SetActive(source.activeSelf);
            map[source] = go;
            foreach (Component c in source.components)
            {
                Component copy;
                if (c is Transform)
                {
                    if (c is RectTransform)
                        go.AddComponent<RectTransform>();
                    copy = go.transform;
                }
                else
                    go.AttachComponent(copy = (Component)Activator.CreateInstance(c.GetType(), true));
                map[c] = copy;
                pairs.Add((c, copy));
            }
            foreach (Transform child in source.transform.children)
                Clone(child.gameObject, map, pairs).transform.SetParent(go.transform, false);
            return go;
        }
    }
}
