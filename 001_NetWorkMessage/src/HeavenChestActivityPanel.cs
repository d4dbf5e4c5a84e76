/*
 * Shows a timed chest activity with its time, explanation, details and an hour-minute-second
 * countdown. Init casts the data to HeavenChestActivityData and toggles the open and closed labels
 * before filling the texts. While the activity is open, Update rewrites the countdown every frame,
 * and Open and Close re-run the label toggle.
 */
using UnityEngine;

public class HeavenChestActivityPanel : ActivityPanelBase
{
    #region Init
    #region Const
    #endregion

    #region Serializable
    #region UILabel
    //无开启
    [SerializeField]
    private UILabel m_noOpent = null;
    //倒计时标题
    [SerializeField]
    private UILabel m_countdownTitle = null;
    //倒计时内容
    [SerializeField]
    private UILabel m_countdownContent;
    //详情
    [SerializeField]
    private UILabel m_details;
    #endregion
    #endregion

    #region Enum
    #endregion

    #region Private && Protected
    /// <summary>
    /// Null when Init receives another data type; activityId then returns 0 and Update does
    /// nothing.
    /// </summary>
    private HeavenChestActivityData m_data;
    #endregion

    #region Public
    #endregion

    public override int activityId
    {
        get
        {
            return m_data == null ? 0 : m_data.id;
        }
    }
    #endregion

    #region Function
    #region Private
    /// <summary>
    /// Clamps to 0 and splits into hours, minutes and seconds, with hours not wrapped. With 3600
    /// and 60 seconds per hour and minute, 7384 seconds left formats as 2, 3, 4.
    /// </summary>
    string countdown
    {
        get
        {
            long time = m_data.endTime - Helpers.serverTime;
            time = time <= 0 ? 0 : time;
            long hour = time / Helpers.secondOfhour;
            time %= Helpers.secondOfhour;
            long min = time / Helpers.secondOfMinute;
            long sec = time % Helpers.secondOfMinute;
            return string.Format(Helpers.Language(730006), hour, min, sec);
        }
    }
    #endregion

    #region Protected
    protected override void Start()
    {
        base.Start();
        m_noOpent.text = Helpers.Language(900201);
        m_countdownTitle.text = Helpers.Language(730004);
        // Places the countdown text directly right of its title by the title's width.
        m_countdownContent.transform.localPosition = m_countdownTitle.transform.localPosition + Vector3.right * m_countdownTitle.width;
    }
    #endregion

    #region Public 
    public override void Init(ActivityDataBase data)
    {
        base.Init(data);
        m_data = data as HeavenChestActivityData;
        if (m_data != null)
        {
            ActivityStateRefresh();
            m_activityTimeContent.text = m_data.activityTime;
            m_activityExplainContent.text = m_data.content;
            m_details.text = m_data.details;
        }
    }

    #endregion

    #region System
    void Update()
    {
        // Skipped while closed, so the countdown keeps its last text.
        if (m_data != null && m_data.state == ActivityState_Type.Open)
        {
            m_countdownContent.text = countdown;
        }
    }
    #endregion

    #region State
    private void ActivityStateRefresh()
    {
        if (m_data != null)
        {
            // States other than Open and Close leave the label visibility unchanged.
            switch ((ActivityState_Type)m_data.state)
            {
                case ActivityState_Type.Open:
                    m_noOpent.gameObject.SetActive(false);
                    m_countdownTitle.gameObject.SetActive(true);
                    m_countdownContent.gameObject.SetActive(true);
                    break;
                case ActivityState_Type.Close:
                    m_noOpent.gameObject.SetActive(true);
                    m_countdownTitle.gameObject.SetActive(false);
                    m_countdownContent.gameObject.SetActive(false);
                    break;
            }
        }
    }
    public override void Open()
    {
        base.Open();
        ActivityStateRefresh();
    }
    public override void Close()
    {
        base.Close();
        ActivityStateRefresh();
    }
    #endregion

    #endregion
}
