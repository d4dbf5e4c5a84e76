using System.Collections.Generic;
using SingleInstance;

/// <summary>
/// System texts waiting for the main marquee (UIMarquee) and the secondary one (UIMarqueeOther).
/// </summary>
public class MarqueeData : SingleInstance<MarqueeData>
{
    Queue<string> m_main = new Queue<string>();
    Queue<string> m_other = new Queue<string>();

    public void Push(string text)
    {
        m_main.Enqueue(text);
    }

    public void PushOther(string text)
    {
        m_other.Enqueue(text);
    }

    /// <summary>
    /// The next main marquee text, or null when none waits.
    /// </summary>
    public string Pop()
    {
        return m_main.Count > 0 ? m_main.Dequeue() : null;
    }

    /// <summary>
    /// The next secondary marquee text, or null when none waits.
    /// </summary>
    public string PopOther()
    {
        return m_other.Count > 0 ? m_other.Dequeue() : null;
    }
}
