using System.Collections.Generic;

/// <summary>
/// Runs countdowns (TimeEvent) once a frame for every panel, so they outlive the panel that made
/// them.
/// </summary>
public class SmartTimer : MonoSingleInstanceDontDestroy<SmartTimer>
{
    List<TimeEvent> m_events = new List<TimeEvent>();

    /// <summary>
    /// A countdown of time seconds; it runs once Start is called on it.
    /// </summary>
    public TimeEvent Subscribe(long time, bool updateAtStart, TimeEventType type = TimeEventType.Time)
    {
        TimeEvent timeEvent = new TimeEvent(time, updateAtStart, type);
        m_events.Add(timeEvent);
        return timeEvent;
    }

    void Update()
    {
        for (int i = m_events.Count - 1; i >= 0; i--)
        {
            if (!m_events[i].Tick())
            {
                m_events.RemoveAt(i);
            }
        }
    }
}
