using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A game-long component singleton: found or created like MonoSingleInstance, its GameObject
/// survives scene loads. Game calls GameUpdate on every one each frame and GameDestroy when the game
/// ends. Named as a global type, as SingleInstance.MonoSingleInstanceDontDestroy&lt;T&gt; and as
/// UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy&lt;T&gt;; all resolve to this class.
/// </summary>
public class MonoSingleInstanceDontDestroy<T> : MonoBehaviour, IGameSingleton where T : MonoBehaviour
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
            s_instance = Object.FindObjectOfType<T>();
            if (s_instance == null)
                s_instance = new GameObject(typeof(T).Name).AddComponent<T>();
            DontDestroyOnLoad(s_instance.gameObject);
            IGameSingleton singleton = s_instance as IGameSingleton;
            if (singleton != null)
                Game.AddSingleton(singleton);
        }
        return s_instance;
    }

    /// <summary>
    /// Per-frame hook run by Game.Update.
    /// </summary>
    public virtual void GameUpdate()
    {
    }

    /// <summary>
    /// Run by Game.GameDestroy: the singleton's object goes with the game.
    /// </summary>
    public virtual void GameDestroy()
    {
        Destroy(gameObject);
    }
}

namespace SingleInstance
{
    public class MonoSingleInstanceDontDestroy<T> : global::MonoSingleInstanceDontDestroy<T> where T : MonoBehaviour { }
}

namespace UnityCommon.SingleInstance
{
    public class MonoSingleInstanceDontDestroy<T> : global::MonoSingleInstanceDontDestroy<T> where T : MonoBehaviour { }
}
