using UnityEngine;

/// <summary>
/// Banner for system texts (chat_system display type 2): shows the queued texts one after another,
/// each for m_showTime seconds, and hides its text when the queue is empty.
/// </summary>
public class UIMarquee : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    protected float m_showTime = 8f;
    UILabel m_text;
    bool m_showing;

    protected virtual string Name
    {
        get { return "Marquee"; }
    }

    protected virtual UIEventEnum FlushEvent
    {
        get { return UIEventEnum.BLL_UI_MarqueeFlush; }
    }

    /// <summary>
    /// The next text to show, or null when none waits.
    /// </summary>
    protected virtual string Next()
    {
        return SingleInstance.SingleInstance<MarqueeData>.instance.Pop();
    }

    void Start()
    {
        name = Name;
        UIEventManager.instance.AddEvent(FlushEvent, Flush);
        InitResource(Name, MeshInitOver);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        UIEventManager.instance.RemoveEvent(FlushEvent, Flush);
    }

    void MeshInitOver(bool b)
    {
        if (b)
        {
            m_text = GetComponentInChildren<UILabel>(true);
            Flush();
        }
    }

    void Flush()
    {
        if (m_text != null && !m_showing)
        {
            ShowNext();
        }
    }

    void ShowNext()
    {
        string text = Next();
        m_showing = text != null;
        m_text.gameObject.SetActive(m_showing);
        if (m_showing)
        {
            m_text.text = text;
            Invoke("ShowNext", m_showTime);
        }
    }
}
