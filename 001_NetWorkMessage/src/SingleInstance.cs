using System;

/// <summary>
/// One lazily created instance of T for the whole game. Callers name it as a global type, as
/// SingleInstance.SingleInstance&lt;T&gt; and as UnityCommon.SingleInstance.SingleInstance&lt;T&gt;;
/// the two namespaced names below resolve to this one class and share its instance.
/// </summary>
public class SingleInstance<T> where T : class
{
    private static T s_instance;

    public static T instance
    {
        get
        {
            if (s_instance == null)
                s_instance = (T)Activator.CreateInstance(typeof(T), true);
            return s_instance;
        }
    }

    public static T Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Drops the shared instance, so the next access creates a new one.
    /// </summary>
    public void Destroy()
    {
        if (ReferenceEquals(s_instance, this))
            s_instance = null;
    }
}

namespace SingleInstance
{
    public class SingleInstance<T> : global::SingleInstance<T> where T : class { }
}

namespace UnityCommon.SingleInstance
{
    public class SingleInstance<T> : global::SingleInstance<T> where T : class { }
}
