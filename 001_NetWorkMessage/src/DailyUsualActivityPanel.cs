/*
 * Shows a recurring daily activity (Feast, Fam, MonsterSiege) with its time, explanation, rewards,
 * level requirement and a countdown. Init casts the data to DailyUsualActivityDataBase, toggles
 * the open and closed labels, fills the texts and reward props, and colours the button by the
 * player's level. While the activity is open, Update rewrites the countdown every frame, and Open
 * and Close re-run the label toggle. ButtonOnClick dispatches by activity type. The entry paths
 * send c2gs_pre_enter_map_activity and start auto-fight, but only while the activity is open and
 * more than three minutes remain.
 */
using System.Collections.Generic;
using UnityEngine;

public class DailyUsualActivityPanel : ActivityPanelBase
{
    #region Init
    #region Const
    #endregion

    #region Serializable
    #region UILabel
    [SerializeField]
    private UILabel m_noOpent;              // 无开启
    [SerializeField]
    private UILabel m_countdownTitle;       // 倒计时标题
    [SerializeField]
    private UILabel m_countdownContent;     // 倒计时内容

    /// <summary>
    /// 详情
    /// </summary>
    [SerializeField]
    private UILabel m_details;
    /// <summary>
    /// 跳转
    /// </summary>
    [SerializeField]
    private UILabel m_gotoText;
    /// <summary>
    /// 参加等级
    /// </summary>
    [SerializeField]
    private UILabel m_level;
    #endregion

    #region UIButton
    /// <summary>
    /// 参加
    /// </summary>
    [SerializeField]
    private UIButton m_button;
    #endregion

    #region SpriteArray
    /// <summary>
    /// 按钮
    /// </summary>
    [SerializeField]
    private SpriteArray m_spriteArray;
    #endregion
    #endregion

    #region Enum
    #endregion

    #region Private && Protected
    /// <summary>
    /// Null when Init receives another data type; activityId then returns 0 and Update does
    /// nothing.
    /// </summary>
    private DailyUsualActivityDataBase m_data;
    [SerializeField]
    private List<Prop> m_prop;
    [SerializeField]
    private UIGrid m_grid;
    private DailyActivityDataBase m_data1;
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
    /// Clamps negative remaining time to 0 and splits it into hours, minutes and seconds, with
    /// hours not wrapped at a day. If secondOfhour is 3600 and secondOfMinute is 60, then 3725
    /// seconds left formats as 1, 2, 5.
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
        // Places the countdown text directly right of its title by offsetting it by the title's
        // width.
        m_countdownContent.transform.localPosition = m_countdownTitle.transform.localPosition + Vector3.right * m_countdownTitle.width;
        m_gotoText.text = Helpers.Language(400028);
    }
    #endregion

    #region Public 
    public override void Init(ActivityDataBase data)
    {
        base.Init(data);
        m_data = data as DailyUsualActivityDataBase;
        if (m_data != null)
        {
            // The open/closed label visibility is set before the rest of the texts are filled.
            ActivityStateRefresh();
            m_activityTimeContent.text = m_data.activityTime;
            m_activityExplainContent.text = m_data.content;
            Refprops(m_data);
            m_details.text = m_data.details;
            // A requirement of level 1 or below shows no level text.
            if (m_data.level > 1)
            {
                m_level.text = string.Format(Helpers.Language(30085), m_data.level);
            }
            else
            {
                m_level.text = string.Empty;
            }
            // The button is red when the player is below the required level and green otherwise.
            m_button.normalSprite = Helpers.level < m_data.level ? m_spriteArray[UIDailyActivitySprite.ButtonRed] : m_spriteArray[UIDailyActivitySprite.ButtonGreen];
        }
    }
    /// <summary>
    /// 刷新掉落奖励
    /// </summary>
    private void Refprops(ActivityDataBase data)
    {
        m_data1 = data as DailyActivityDataBase;
        // Refprops reads m_data.props rather than its parameter, so m_data must already be
        // assigned, as Init does. After Constitute is given the reward count, the loop fills the
        // first props.Count slots and resets any extra ones.
        Helpers.Constitute<Prop>(ref m_prop, m_data.props.Count, true);
        for (int i = 0; i < m_prop.Count; i++)
        {
            if (i < m_data.props.Count)
            {
                m_prop[i].Set(m_data.props[i]);
            }
            else
            {
                m_prop[i].Reset();
            }
        }
        // Asks the grid to lay out the refreshed props again.
        m_grid.repositionNow = true;
    }
    #endregion

    #region System
    void Update()
    {
        // Skipped while closed, so the countdown label keeps its last text.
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

    #region Button
    public void ButtonOnClick()
    {
        // Of these types, only Feast checks the player's level here and reports the required level
        // when it is too low. MonsterSiege goes straight to its own checks.
        switch ((Activity_Type)m_data.type)
        {
            case Activity_Type.Feast:
                if (Helpers.level >= m_data.level)
                {
                    FeastButtonOnClick();
                }
                else
                {
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, string.Format(Helpers.Language(30116),m_data.level));
                }
                break;
            case Activity_Type.Fam:
                FamButtonOnClick();
                break;
            case Activity_Type.MonsterSiege:
                MonsterSiegeButtonOnClick();
                break;
        }
    }
    private void FeastButtonOnClick()
    {
        if (m_data.state == ActivityState_Type.Open)
        {
            long time = m_data.endTime - Helpers.serverTime;
            // More than three minutes must remain; at exactly three minutes or less, a message is
            // shown instead of entering.
            if (time > 3 * Helpers.secondOfMinute)
            {
                ProtoNetWorkMessage.c2gs_pre_enter_map_activity msg = new ProtoNetWorkMessage.c2gs_pre_enter_map_activity();
                msg.activity_id = m_data.id;
                SingleInstance.SingleInstance<MapServer>.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_pre_enter_map_activity);
                // Auto-fight is started right after the entry request is sent, with the arguments
                // false and 15f.
                SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(false, 15f);
            }
            else
            {
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(901069));
            }
        }
        else
        {
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(900203));
        }
    } 
    private void FamButtonOnClick()
    {

    }
    private void MonsterSiegeButtonOnClick()
    {
        if (m_data.state == ActivityState_Type.Open)
        {
            int mapId = SingleInstance.SingleInstance<GameGlobalData>.instance.mapData.m_mapID;
            // A player already on the activity's map gets a message instead of a second entry
            // request.
            if (mapId != m_data.mapId)
            {
                long time = m_data.endTime - Helpers.serverTime;
                if (time > 3 * Helpers.secondOfMinute)
                {
                    ProtoNetWorkMessage.c2gs_pre_enter_map_activity msg = new ProtoNetWorkMessage.c2gs_pre_enter_map_activity();
                    msg.activity_id = m_data.id;
                    SingleInstance.SingleInstance<MapServer>.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_pre_enter_map_activity);
                    SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(false, 15f);
                }
                else
                {
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(901069));
                }
            }
            else
            {
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(900243));
            }
        }
        else
        {
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(900242));
        }
    }
    #endregion
    #endregion
}
