using UnityEngine;

/// <summary>
/// Access to a component that some other code creates (the main character, for one): returns the
/// live one or null, and never creates it. Named as a global type and as
/// SingleInstance.MonoSingleInstanceNoCreate&lt;T&gt;.
/// </summary>
public class MonoSingleInstanceNoCreate<T> : MonoBehaviour where T : MonoBehaviour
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
        if (s_instance == null)
            s_instance = Object.FindObjectOfType<T>();
        return s_instance;
    }
}

namespace SingleInstance
{
    public class MonoSingleInstanceNoCreate<T> : global::MonoSingleInstanceNoCreate<T> where T : MonoBehaviour { }
}
