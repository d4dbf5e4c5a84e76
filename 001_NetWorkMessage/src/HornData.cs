using System.Collections.Generic;
using SingleInstance;

/// <summary>
/// World-channel (horn) messages waiting to be shown by UIHorn, oldest first.
/// </summary>
public class HornData : SingleInstance<HornData>
{
    Queue<SMSData> m_queue = new Queue<SMSData>();

    public int Count
    {
        get { return m_queue.Count; }
    }

    public void Push(SMSData data)
    {
        m_queue.Enqueue(data);
    }

    /// <summary>
    /// The next message to show, or null when none waits.
    /// </summary>
    public SMSData Pop()
    {
        return m_queue.Count > 0 ? m_queue.Dequeue() : null;
    }
}
