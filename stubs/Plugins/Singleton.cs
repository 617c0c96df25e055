// Stand-in for the plugin pack's singleton base (SA.Common.Pattern.Singleton<T>), plus the plugin
// namespaces that the game only names in a using line and takes no type from.
using UnityEngine;

namespace SA.Common.Pattern
{
    public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        static T instance;

        /// <summary>Finds the T in the scene, or creates a kept GameObject holding one.</summary>
        public static T Instance
        {
            get
            {
                if ((Object)instance == null)
                {
                    foreach (MonoBehaviour b in Engine.Behaviours)
                        if (b is T found) { instance = found; return instance; }
                    GameObject holder = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(holder);
                    instance = holder.AddComponent<T>();
                }
                return instance;
            }
        }
    }
}

namespace SA.Common.Models { }

namespace SA.Android.Utilities { }

namespace UnityEngine.Advertisements { }
