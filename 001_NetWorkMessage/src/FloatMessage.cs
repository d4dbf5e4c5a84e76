using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The floating messages over every panel: each text raised as NewMessage or NewsTips shows in the
/// label for a few seconds, the newest last, at most a few at a time.
/// </summary>
public class FloatMessage : MonoBehaviour
{
    [SerializeField]
    private UILabel m_label;
    [SerializeField]
    private float m_showTime = 2f;
    [SerializeField]
    private int m_maxLines = 3;

    private readonly List<string> m_texts = new List<string>();
    private readonly List<float> m_endTimes = new List<float>();

    void Awake()
    {
        UIEventManager.instance.AddEvent<string>(UIEventEnum.NewMessage, Show);
        UIEventManager.instance.AddEvent<string>(UIEventEnum.NewsTips, Show);
        Refresh();
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<string>(UIEventEnum.NewMessage, Show);
        UIEventManager.instance.RemoveEvent<string>(UIEventEnum.NewsTips, Show);
    }

    void Show(string text)
    {
        m_texts.Add(text);
        m_endTimes.Add(Time.time + m_showTime);
        if (m_texts.Count > m_maxLines)
        {
            m_texts.RemoveAt(0);
            m_endTimes.RemoveAt(0);
        }
        Refresh();
    }

    void Update()
    {
        if (m_texts.Count > 0 && m_endTimes[0] <= Time.time)
        {
            m_texts.RemoveAt(0);
            m_endTimes.RemoveAt(0);
            Refresh();
        }
    }

    void Refresh()
    {
        m_label.text = string.Join("\n", m_texts);
        m_label.gameObject.SetActive(m_texts.Count > 0);
    }
}
