/*
 * Tab for one category of a day in the seven-day target view; type picks both its title and the
 * source of its red dot. Type 0 follows the shop reminder from SevenDaysTargetDataManager. Any
 * other type looks for Mailbox prizes in m_data.GetList(type), and only on unlocked days. Handlers
 * ignore other days and inactive tabs, and clicks broadcast SevenDaysTabButtonOnClik with the tab.
 */
using UnityEngine;

public class SevenDaysTabButton : MonoBehaviour
{
    [SerializeField]
    private UILabel m_text;
    [SerializeField]
    private UIButton m_button;
    [SerializeField]
    private Color m_normalBottomColor;
    [SerializeField]
    private Color m_disabledBottomColor;
    [SerializeField]
    private GameObject m_reminder;

    private SevenDaysTargetData m_data;
    private int m_type;

    #region 属性接口

    public SevenDaysTargetData data
    {
        get { return m_data; }
    }

    public int type
    {
        get { return m_type; }
    }

    #endregion

    #region 内部事件

    void Awake()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.SevenDaysRewardReminder, RewardReminder);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.SevenDaysShopReminder, ShopReminder);
    }

    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.SevenDaysRewardReminder, RewardReminder);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.SevenDaysShopReminder, ShopReminder);
    }

    #endregion

    #region 组件函数

    /// <summary>
    /// data must not be null, because m_data.day is read after activation. The title is set only
    /// when type indexes the comma-separated titles, e.g. "A,B,C" with type 2 gives "C"; otherwise
    /// the old text stays.
    /// </summary>
    public void Init(SevenDaysTargetData data, int type)
    {
        m_data = data;
        m_type = type;
        if (m_data != null)
        {
            Normal();
        }

        string[] texts = Helpers.Language(Define.ID_SevenDaysTarget_TabTitle).Split(',');
        if (type >= 0 && type < texts.Length)
        {
            m_text.text = texts[type];
        }

        // Activation comes before both refresh calls, because the handlers return early on
        // inactive objects.
        gameObject.SetActive(true);
        RewardReminder(m_data.day);
        ShopReminder(m_data.day);
    }

    public void UnInit()
    {
        gameObject.SetActive(false);
    }

    private void RewardReminder(int day)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        if (m_data != null)
        {
            if (day == m_data.day)
            {
                // Type 0 is handled by ShopReminder. A null list leaves the dot as it was.
                if (m_type != 0)
                {
                    var list = m_data.GetList(m_type);
                    if (list != null)
                    {
                        bool reminder = false;
                        if (m_data.unlock)//如果没有解锁取消展示红点
                        {
                            foreach (var item in list)
                            {
                                if (item.prizeState == PrizeStateEnum.Mailbox)
                                {
                                    reminder = true;
                                    break;
                                }
                            }
                        }
                        if (m_reminder.activeSelf != reminder)
                        {
                            m_reminder.SetActive(reminder);
                        }
                    }
                }
            }
        }
    }

    private void ShopReminder(int day)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        if (m_data != null)
        {
            if (day == m_data.day)
            {
                if (m_type == 0)
                {
                    bool reminder = SingleInstance.SingleInstance<SevenDaysTargetDataManager>.instance.GetShopReminder(m_data.day);
                    if (m_reminder.activeSelf != reminder)
                    {
                        m_reminder.SetActive(reminder);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Normal and Disabled change only the button's enabled state and the title colour.
    /// </summary>
    public void Normal()
    {
        m_button.isEnabled = true;
        m_text.color = m_normalBottomColor;
    }

    public void Disabled()
    {
        m_button.isEnabled = false;
        m_text.color = m_disabledBottomColor;
    }

    #endregion

    #region 外部接口

    public void ButtonOnClick()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.SevenDaysTabButtonOnClik, this);
    }

    #endregion
}
