/*
 * Defers callbacks to the frame pump: callers queue plain actions, or one-argument actions with
 * their argument, and Update runs and empties both queues. NetworkCheck calls Update from its own
 * Update each frame. Two single slots hold a login-server callback and a game-server callback.
 * Each runs at most once per Set, when the matching Exe method is called, and is then cleared.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ActionList : SingleInstance.SingleInstance<ActionList>
{
    private System.Action m_loginServer;
    private System.Action m_gameServer;
    private List<System.Action> m_action = new List<System.Action>();
    private Dictionary<Action<object>, object> m_actionArgs = new Dictionary<Action<object>, object>();

    public void Add(System.Action action)
    {
        if (action != null)
        {
            m_action.Add(action);
        }
    }

    /// <summary>
    /// A delegate that is already pending is ignored, so its first argument wins until Update runs
    /// it. Delegates that compare equal, with the same method and target, count as the same key.
    /// </summary>
    public void Add(Action<object> action, object o)
    {
        if (action != null && !m_actionArgs.ContainsKey(action))
        {
            m_actionArgs.Add(action, o);
        }
    }

    public void Update()
    {
        if (m_action.Count > 0)
        {
            // Count is read again on each pass, so actions added while this loop runs also run
            // now, before the list is cleared.
            for (int i = 0; i < m_action.Count; i++)
            {
                if (m_action[i] != null)
                {
                    m_action[i]();
                }
            }
            m_action.Clear();
        }

        if (m_actionArgs.Count > 0)
        {
            // The queue is copied and cleared before any call, so a callback that queues itself
            // again runs on the next Update instead of being lost to the clear.
            var pending = new List<KeyValuePair<Action<object>, object>>(m_actionArgs);
            m_actionArgs.Clear();
            foreach (var item in pending)
            {
                if (item.Key != null)
                {
                    item.Key(item.Value);
                }
            }
        }
    }

    public void SetLoginServer(System.Action loginServer)
    {
        m_loginServer = loginServer;
    }

    public void ExeLoginServer()
    {
        if (m_loginServer != null)
        {
            m_loginServer();
            m_loginServer = null;
        }
    }

    public void SetGameServer(System.Action gameServer)
    {
        m_gameServer = gameServer;
    }

    public void ExeGameServer()
    {
        if (m_gameServer != null)
        {
            m_gameServer();
            m_gameServer = null;
        }
    }
}
