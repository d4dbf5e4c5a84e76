/*
 * Shows the main player's experience bar and its "current/max" label, updated by two UI events,
 * and announces each experience gain as a message. SetMaxExpValue handles a level change: it
 * resets the bar and keeps how much was still missing in the old level. The next SetExpValue then
 * uses that amount to report the whole gain across the level-up. Start fills in the max before the
 * current value, and sets m_started last so that no gain message appears at load.
 */
using UnityEngine;

public class MinExp : MonoBehaviour
{
    /// <summary>
    /// ExpBar
    /// </summary>
    [SerializeField]
    UISprite m_exp;
    /// <summary>
    /// expLabel
    /// </summary>
    [SerializeField]
    UILabel m_value;
    //每级需要经验
    long m_MaxExpValue = 0;
    //当前经验
    long m_CurrentExpValue = 0;
    //后台发回的经验值
    long m_totalExpValue = 0;

    /// <summary>
    /// False right after a level change until the next experience update, telling SetExpValue to
    /// report a cross-level gain.
    /// </summary>
    bool m_init = false;
    /// <summary>
    /// Set at the end of Start, so the cross-level report cannot fire while the bar is first
    /// filled.
    /// </summary>
    bool m_started;
    private void Start()
    {
        SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(gameObject, UIAnchorEnum.Bottom);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<long>(UIEventEnum.MainPlayerExpChange, SetExpValue);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<long>(UIEventEnum.MainPlayerMaxExpChange, SetMaxExpValue);

        PlayerExpDef tempExpDef = SingleInstance.SingleInstance<PlayerExpDefManager>.instance.GetDataByID(SingleInstance.MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_level);
        if (tempExpDef != null)
        {
            SetMaxExpValue(tempExpDef.m_exp);
        }
        SetExpValue(SingleInstance.MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_exp);
        m_started = true;
    }

    private void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<long>(UIEventEnum.MainPlayerExpChange, SetExpValue);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<long>(UIEventEnum.MainPlayerMaxExpChange, SetMaxExpValue);
    }

    void SetExpValue(long _changValue)
    {
        // Same level: the gain is the plain difference, e.g. going from 40 to 65 reports 25.
        if (_changValue > m_CurrentExpValue && m_init)//m_init检测的是界面是不是第一次
        {
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(800016) + (_changValue - m_CurrentExpValue));
        }
        else if (_changValue > m_CurrentExpValue && !m_init && m_started)
        {

            // After a level-up the reported gain has three parts: what was missing in the old
            // level, the exp table value of each level from m_lastLevel+1 up to m_level-1, and the
            // exp in the new level. E.g. at 80 of 100, m_totalExpValue becomes 20. A jump from
            // level 5 to 8 with m_lastLevel 5 adds levels 6 and 7, and arriving at 30 reports 20 +
            // those two + 30.
            int lastLevel = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_lastLevel + 1;
            int curLevel = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_level;
            PlayerExpDef data = null;
            long allExp = 0;
            for (int i = lastLevel; i < curLevel; i++)
            {
                data = SingleInstance.SingleInstance<PlayerExpDefManager>.instance.GetDataByID(i);
                if (data != null)
                {
                    allExp += data.m_exp;
                }
            }

            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(800016) + (allExp + _changValue + m_totalExpValue));
        }

        m_CurrentExpValue = _changValue;

        if (m_exp != null)
        {
            m_exp.fillAmount = (m_CurrentExpValue / (float)m_MaxExpValue);
        }
        SetExpLabelValue();
        m_init = true;
    }

    void SetMaxExpValue(long _changValue)
    {
        // Must be computed before the reset below, from the old max and current values.
        m_totalExpValue = m_MaxExpValue - m_CurrentExpValue;
        m_CurrentExpValue = 0;
        m_MaxExpValue = _changValue;
        m_init = false;
        if (m_exp != null)
        {
            m_exp.fillAmount = (m_CurrentExpValue / (float)m_MaxExpValue);
        }

        SetExpLabelValue();
    }

    void SetExpLabelValue()
    {
        m_value.text = string.Format("{0}/{1}", m_CurrentExpValue, m_MaxExpValue);
    }

    /// <summary>
    /// 加入父节点
    /// </summary>
    public void JoinIn(bool b)
    {
        // true anchors the bar at the bottom of the UI root, false at its centre.
        if (b)
            SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(gameObject, UIAnchorEnum.Bottom);
        else
            SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(gameObject, UIAnchorEnum.Center);

    }

}
