/*
 * Lazily instantiates one copy of the "CodeMonkeyAssets" Resources prefab the first time i is
 * read, then serves its sprites and material.
 */
using UnityEngine;

/*
 * Assets Singleton
 * Using this instead of Resource loads
 * */
namespace CodeMonkey {
    public class Assets : MonoBehaviour {
        private static Assets _i;
        public static Assets i {
            get {
                if (_i == null) _i = Instantiate(Resources.Load<Assets>("CodeMonkeyAssets"));
                return _i;
            }
        }
        
        public Sprite s_White;
        public Sprite s_Circle;
        public Material m_White;

    }

}
