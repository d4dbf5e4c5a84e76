using System;
using UnityEngine;

/// <summary>
/// A countdown run by SmartTimer: every interval it calls its update action with itself (read
/// surplusTimeRound for the seconds left), and at zero its complete action. Built fluently:
/// SmartTimer.Subscribe(...).SetIntervalTime(1f).OnUpdate(...).Start().
/// </summary>
public class TimeEvent
{
    TimeEventType m_type;
    bool m_updateAtStart;
    float m_surplus;
    long m_endServerTime;
    float m_interval;
    float m_intervalLeft;
    bool m_running;
    Action<TimeEvent> m_onUpdate;
    Action m_onComplete;

    public TimeEvent()
    {
    }

    /// <param name="time">Seconds to count down.</param>
    /// <param name="updateAtStart">Call the update action at Start, before the first interval.</param>
    public TimeEvent(long time, bool updateAtStart, TimeEventType type)
    {
        m_surplus = time;
        m_updateAtStart = updateAtStart;
        m_type = type;
        m_endServerTime = Helpers.serverTime + time;
    }

    /// <summary>
    /// Seconds left, rounded up.
    /// </summary>
    public int surplusTimeRound
    {
        get { return Mathf.CeilToInt(Mathf.Max(m_surplus, 0f)); }
    }

    public TimeEvent SetIntervalTime(float interval)
    {
        m_interval = interval;
        return this;
    }

    public TimeEvent OnUpdate(Action<TimeEvent> action)
    {
        m_onUpdate = action;
        return this;
    }

    public TimeEvent OnComplete(Action action)
    {
        m_onComplete = action;
        return this;
    }

    public TimeEvent Start()
    {
        m_running = true;
        m_intervalLeft = m_interval;
        if (m_updateAtStart && m_onUpdate != null)
        {
            m_onUpdate(this);
        }
        return this;
    }

    /// <summary>
    /// Stops the countdown and forgets its actions.
    /// </summary>
    public void Reset()
    {
        m_running = false;
        m_onUpdate = null;
        m_onComplete = null;
    }

    /// <summary>
    /// Advances by one frame; false once the countdown is over or stopped.
    /// </summary>
    public bool Tick()
    {
        if (!m_running)
        {
            return false;
        }
        float dt;
        switch (m_type)
        {
            case TimeEventType.RealServerTime:
                dt = m_surplus - (m_endServerTime - Helpers.serverTime);
                break;
            case TimeEventType.IngoreTimeScale:
                dt = Time.unscaledDeltaTime;
                break;
            default:
                dt = Time.deltaTime;
                break;
        }
        m_surplus -= dt;
        m_intervalLeft -= dt;
        if (m_surplus <= 0f)
        {
            m_running = false;
            if (m_onUpdate != null)
            {
                m_onUpdate(this);
            }
            if (m_onComplete != null)
            {
                m_onComplete();
            }
            return false;
        }
        if (m_intervalLeft <= 0f)
        {
            m_intervalLeft += m_interval;
            if (m_onUpdate != null)
            {
                m_onUpdate(this);
            }
        }
        return true;
    }
}
