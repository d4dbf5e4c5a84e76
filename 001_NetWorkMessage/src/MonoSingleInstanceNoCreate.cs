using UnityEngine;

/// <summary>
/// Access to a component that some other code creates (the main character, for one): returns the
/// live one (else the last one, destroyed, or null before any) and never creates it. Named as a global type and as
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
        {
            // A destroyed one is kept until another lives, as the engine keeps a destroyed
            // object's fields readable: a read during a scene change gets its null-comparing values.
            T live = Object.FindObjectOfType<T>();
            if (live != null || (object)s_instance == null)
                s_instance = live;
        }
        return s_instance;
    }
}

namespace SingleInstance
{
    public class MonoSingleInstanceNoCreate<T> : global::MonoSingleInstanceNoCreate<T> where T : MonoBehaviour { }
}
