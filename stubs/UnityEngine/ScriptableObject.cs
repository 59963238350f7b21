// Stand-in for UnityEngine.ScriptableObject (Unity engine). CreateUnloaded and Load are the stand-in's own: the scene sets an asset's
// fields between the two, as the editor's saved asset data is in place before the asset gets OnEnable.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        [NonSerialized] bool loaded;

        public static T CreateInstance<T>() where T : ScriptableObject
        {
            T asset = CreateUnloaded<T>();
            Load(asset);
            return asset;
        }

        public static T CreateUnloaded<T>() where T : ScriptableObject
        {
            T asset = (T)Activator.CreateInstance(typeof(T), true);
            Serializer.FillNulls(asset);
            return asset;
        }

        // Sends Awake and OnEnable once, as when the asset loads.
        public static void Load(ScriptableObject asset)
        {
            if (asset.loaded)
                return;
            asset.loaded = true;
            Engine.Send(asset, "Awake");
            Engine.Send(asset, "OnEnable");
        }
    }
}
