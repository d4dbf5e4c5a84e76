using UnityEngine;

/// <summary>
/// One component of type T for the whole game: the one already in the scene, or one created on a
/// new GameObject named after T. Callers name it as a global type and as
/// SingleInstance.MonoSingleInstance&lt;T&gt;; the namespaced name below resolves to this class.
/// </summary>
public class MonoSingleInstance<T> : MonoBehaviour where T : MonoBehaviour
{
    protected static T s_instance;

    public static T instance
    {
        get { return GetInstance(); }
    }

    public static T Instance
    {
        get { return GetInstance(); }
    }

    public static T GetInstance()
    {
        // A destroyed component compares equal to null, so a destroyed singleton is replaced.
        if (s_instance == null)
        {
            s_instance = Object.FindObjectOfType<T>();
            if (s_instance == null)
                s_instance = Create();
        }
        return s_instance;
    }

    protected static T Create()
    {
        GameObject go = new GameObject(typeof(T).Name);
        return go.AddComponent<T>();
    }
}

namespace SingleInstance
{
    public class MonoSingleInstance<T> : global::MonoSingleInstance<T> where T : MonoBehaviour { }
}
