/*
 * Button for one day of a seven-day target list. Init shows the day's caption and then refreshes
 * its lock icon and red dot. It listens on UIEventManager for day-numbered events: both reminder
 * events recompute the red dot and the unlock event refreshes the lock icon. Each handler ignores
 * other days and inactive objects. Normal and Disabled switch the sprite and label colours, and a
 * click broadcasts SevenDaysButtonOnClik with the button.
 */
using UnityEngine;

public class SevenDaysButton : MonoBehaviour {

    [SerializeField]
    private SpriteArray m_spriteArray;
    [SerializeField]
    private UIButton m_button;
    [SerializeField]
    private UILabel m_label;
    [SerializeField]
    private GameObject m_unlock;
    [SerializeField]
    private Color m_normalOutlineColor;
    [SerializeField]
    private Color m_normalTopColor;
    [SerializeField]
    private Color m_normalBottomColor;
    [SerializeField]
    private Color m_disabledOutlineColor;
    [SerializeField]
    private Color m_disabledTopColor;
    [SerializeField]
    private Color m_disabledBottomColor;
    [SerializeField]
    private GameObject m_reminder;

    /// <summary>
    /// When null, the button is still shown, but its caption, lock and dot are never refreshed.
    /// </summary>
    private SevenDaysTargetData m_data;
    
    #region 属性接口

    public SevenDaysTargetData data
    {
        get { return m_data; }
    }

    #endregion

    #region 内部事件

    void Awake()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.SevenDaysRewardReminder, Reminder);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.SevenDaysShopReminder, Reminder);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.SevenDaysUnlock, Unlock);
    }

    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.SevenDaysRewardReminder, Reminder);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.SevenDaysShopReminder, Reminder);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.SevenDaysUnlock, Unlock);
    }

    #endregion

    #region 组件函数

    public void Init(SevenDaysTargetData data)
    {
        m_data = data;
        if (m_data != null)
        {
            // The caption text is a comma-separated list indexed by day minus one, so day 1 takes
            // the first piece; day must lie between 1 and the number of pieces.
            m_label.text = Helpers.Language(Define.ID_SevenDaysTarget_DaysDes).Split(',')[m_data.day - 1];
            Normal();
        }
        gameObject.SetActive(true);
        // Refresh lock and dot after activation, because both handlers ignore inactive objects.
        if (m_data != null)
        {
            Unlock(m_data.day);
            Reminder(m_data.day);
        }
    }

    public void UnInit()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// The dot shows when the shop reminder for the day is set. Otherwise, only for an unlocked
    /// day, it shows when any prize in any list is in the Mailbox state.
    /// </summary>
    private void Reminder(int day)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        if (m_data != null)
        {
            if (day == m_data.day)
            {
                bool reminder = SingleInstance.SingleInstance<SevenDaysTargetDataManager>.instance.GetShopReminder(m_data.day);
                if (!reminder)
                {
                    if (m_data.unlock)//如果没有解锁取消展示红点
                    {
                        foreach (var item in m_data.dic.Values)
                        {
                            foreach (var v in item)
                            {
                                if (v.prizeState == PrizeStateEnum.Mailbox)
                                {
                                    reminder = true;
                                    break;
                                }
                            }
                            if (reminder)
                            {
                                break;
                            }
                        }
                    }
                }
                // SetActive is called only when the visible state actually changes.
                if (m_reminder.activeSelf != reminder)
                {
                    m_reminder.SetActive(reminder);
                }
            }
        }
    }

    /// <summary>
    /// The lock icon is visible while the day's unlock flag is false.
    /// </summary>
    public void Unlock(int day)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        if (m_data != null)
        {
            if (m_data.day == day)
            {
                m_unlock.SetActive(!m_data.unlock);
            }
        }
    }

    /// <summary>
    /// Toggles the button component itself; the sprite is changed only when the button has a tween
    /// target.
    /// </summary>
    public void Normal()
    {
        m_button.enabled = true;
        if (m_button.tweenTarget != null)
        {
            // Sprite names come from the SpriteArray, keyed by UIRewardActivitySprite values.
            m_button.tweenTarget.GetComponent<UISprite>().spriteName = m_spriteArray[UIRewardActivitySprite.ListButtonNormal];
        }
        m_label.effectColor = m_normalOutlineColor;
        m_label.gradientTop = m_normalTopColor;
        m_label.gradientBottom = m_normalBottomColor;
    }

    public void Disabled()
    {
        m_button.enabled = false;
        if (m_button.tweenTarget != null)
        {
            m_button.tweenTarget.GetComponent<UISprite>().spriteName = m_spriteArray[UIRewardActivitySprite.ListButtonDisabled];
        }
        m_label.effectColor = m_disabledOutlineColor;
        m_label.gradientTop = m_disabledTopColor;
        m_label.gradientBottom = m_disabledBottomColor;
    }

    #endregion

    #region 外部接口

    public void ButtonOnClick()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.SevenDaysButtonOnClik, this);
    }

    #endregion
}
