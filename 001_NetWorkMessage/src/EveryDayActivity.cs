/*
 * Shows a daily activity whose three prizes are bought or unlocked through payment. Prize items
 * raise ActivityEveryDay, which OnClickCall handles. A prize with an unmet month-card or VIP
 * condition offers a recharge hint. Otherwise its param1 is stored as cur_payID and a
 * c2gs_pay_type request is sent. The reply arrives as a PaidType broadcast, heard only while the
 * panel is enabled, and routes the purchase either through the SDK or through a c2gs_pay_buy
 * request using that stored id. Init fills the texts and state labels and restarts the Refresh
 * coroutine that lays out the prize items.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EveryDayActivity : ActivityPanelBase
{
    #region Init
    #region Const
    #endregion
    private void Awake()
    {
        // The prize-click subscription is paired with OnDestroy, so it stays active even while the
        // object is disabled.
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int, PrizeData>(UIEventEnum.ActivityEveryDay, OnClickCall);
    }
    private void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int, PrizeData>(UIEventEnum.ActivityEveryDay, OnClickCall);
    }
    #region Serializable
    #region UILabel
    [SerializeField]
    private GameObject m_countdownObj;
    //无开启
    [SerializeField]
    private UILabel m_noOpent;
    //倒计时标题
    [SerializeField]
    private UILabel m_countdownTitle;
    //倒计时内容
    [SerializeField]
    private UILabel m_countdownContent;
    #endregion
    #region UIPrefab
    [SerializeField]
    private GameObject m_child;
    [SerializeField]
    private UIGrid m_grid;
    #endregion
    #endregion

    #region Enum
    #endregion

    #region Private && Protected
    /// <summary>
    /// Null when Init receives another data type; activityId then returns 0 and Update does
    /// nothing.
    /// </summary>
    private EveryDayActivityData m_data;
    #endregion

    #region Public
    #endregion
    #region Variable
    [SerializeField]
    private List<EveryDayItem> m_prizes;
    [SerializeField]
    private GameObject pre;
    /// <summary>
    /// Written by OnClickCall and read by PaidType when the server replies. It stays 0 until a
    /// prize is clicked.
    /// </summary>
    private int cur_payID = 0;
    #endregion

    public override int activityId
    {
        get
        {
            return m_data == null ? 0 : m_data.id;
        }
    }
    #endregion
    private void OnEnable()
    {
        // Paired with OnDisable, so a pay-type reply that arrives while the panel is disabled is
        // not handled here.
        SingleInstance.SingleInstance<UIVipPrepaidBroadcastEvent>.instance.AddEvent<int>(VIPBroadcast.PaidByType, PaidType);
    }

    private void OnDisable()
    {
        SingleInstance.SingleInstance<UIVipPrepaidBroadcastEvent>.instance.RemoveEvent<int>(VIPBroadcast.PaidByType, PaidType);
    }

    #region Function
    #region Private
    /// <summary>
    /// Like the hour countdown, but days are split off first. With 86400, 3600 and 60 seconds per
    /// day, hour and minute, 90061 seconds left formats as 1, 1, 1, 1.
    /// </summary>
    string countdown
    {
        get
        {
            long time = m_data.endTime - Helpers.serverTime;
            time = time <= 0 ? 0 : time;
            long day = time / Helpers.secondOfDay;
            time %= Helpers.secondOfDay;
            long hour = time / Helpers.secondOfhour;
            time %= Helpers.secondOfhour;
            long min = time / Helpers.secondOfMinute;
            long sec = time % Helpers.secondOfMinute;

            return string.Format(Helpers.Language(730005), day, hour, min, sec);
        }
    }
    #endregion

    #region Protected
    protected override void Start()
    {
        base.Start();
        m_noOpent.text = Helpers.Language(900201);
        m_countdownTitle.text = Helpers.Language(730004);
        // Places each content label right after its title by the title's width.
        m_activityTimeContent.transform.localPosition = m_activityTimeTitle.transform.localPosition + Vector3.right * m_activityTimeTitle.width;
        m_activityExplainContent.transform.localPosition = m_activityExplainTitle.transform.localPosition + Vector3.right * m_activityExplainTitle.width;
    }
    #endregion

    #region Public 
    public override void Init(ActivityDataBase data)
    {
        base.Init(data);
        m_data = data as EveryDayActivityData;
        if (m_data != null)
        {
            m_activityTimeContent.text = m_data.activityTime;
            m_activityExplainContent.text = m_data.content;
            // The countdown group is shown only for activities flagged isHaveCountdown.
            m_countdownObj.SetActive(m_data.isHaveCountdown);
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
            // Stopping by name before starting ensures only one Refresh runs. The string form of
            // StartCoroutine is needed for StopCoroutine(string) to find it.
            StopCoroutine("Refresh");
            StartCoroutine("Refresh");
        }
    }

    private IEnumerator Refresh()
    {
        foreach (EveryDayItem item in m_prizes)
        {
            item.gameObject.SetActive(false);
        }
        // Exactly three slots are filled, so m_data.prize needs at least three entries. Existing
        // items are reused. Missing ones are instantiated from pre under the grid and added to
        // m_prizes, so later refreshes reuse them. Items past index 2 stay hidden by the loop
        // above.
        for (int i = 0; i < 3; i++)
        {
            if (i < m_prizes.Count)
            {
                m_prizes[i].SetData(m_data, m_data.prize[i], i);
                m_prizes[i].gameObject.SetActive(true);
            }
            else
            {
                GameObject obj = Instantiate(pre) as GameObject;
                if (obj != null)
                {
                    obj.name = Helpers.DeleteClone(obj.name);
                    obj.transform.parent = m_grid.transform;
                    obj.transform.localPosition = Vector3.zero;
                    obj.transform.localScale = Vector3.one;
                    EveryDayItem page = obj.GetComponent<EveryDayItem>();
                    page.SetData(m_data, m_data.prize[i], i);
                    obj.SetActive(true);
                    m_prizes.Add(page);
                }
            }
        }
        // Waits one frame before showing the container and repositioning the grid, so the layout
        // sees the newly activated items.
        yield return 0;
        m_child.SetActive(true);
        m_grid.Reposition();
    }
    #endregion

    #region System
    void Update()
    {
        if (m_data != null && m_data.state == ActivityState_Type.Open)
        {
            m_countdownContent.text = countdown;
        }
    }
    #endregion

    #region State
    public override void Open()
    {
        base.Open();
        // Re-runs Init with the stored data to refresh all texts and prizes. If m_data is still
        // null, Init only calls base.Init.
        Init(m_data);
    }

    public override void Close()
    {
        base.Close();
    }

    /// <summary>
    /// Only the prize items are rebuilt here; the open and closed labels are not toggled again.
    /// </summary>
    public override void StateChange()
    {
        StopCoroutine("Refresh");
        StartCoroutine("Refresh");
    }
    #endregion
    #region Button

    /// <summary>
    /// A condition of 0 skips all checks. Otherwise, index 0 needs the month card's isBuy and index
    /// 1 needs isBuy2. Index 2 needs VIP level at least condition, so condition 5 with VIP 3 fails.
    /// A failed check opens a hint whose confirm button calls JLBtnCallBack and closes the hint,
    /// then returns without requesting payment.
    /// </summary>
    void OnClickCall(int index, PrizeData prData)
    {
        if (prData.condition != 0)
        {
            // The month-card activity is looked up once, to answer both purchase-flag checks.
            PointCardActivityDataBase activityData = SingleInstance.SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.MonthCard) as PointCardActivityDataBase;
            switch (index)
            {
                case 0:
                    {
                        if (activityData.isBuy == false)
                        {
                            SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.CenterCommon, string.Format(Helpers.Language(952351), Helpers.Language(952108)), SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(70002),
                            delegate ()
                            {
                                SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                            }, Helpers.Language(40002),
                            delegate ()
                            {
                                JLBtnCallBack(index);
                                SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                            }
                            );
                            return;
                        }
                    }
                    break;
                case 1:
                    {
                        if (activityData.isBuy2 == false)
                        {
                            SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.CenterCommon, string.Format(Helpers.Language(952351), Helpers.Language(952109)), SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(70002),
                            delegate ()
                            {
                                SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                            }, Helpers.Language(40002), delegate ()
                            {
                                JLBtnCallBack(index);
                                SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                            }
                            );
                            return;
                        }
                    }
                    break;
                case 2:
                    {
                        if (Helpers.playerData.VipLevel < prData.condition)
                        {
                            SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.CenterCommon, string.Format(Helpers.Language(952354), prData.condition), SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(70002),
                            delegate ()
                            {
                                SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                            }, Helpers.Language(952357), delegate ()
                            {
                                JLBtnCallBack(index);
                                SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                            }
                            );
                            return;
                        }
                    }
                    break;
            }
        }
        // The pay id is stored before the request so that PaidType can look up the matching PayDef
        // when the reply arrives.
        cur_payID = prData.param1;
        ButtonOnClick();
    }

    /// <summary>
    /// Closes the reward activity UI, clears UI state, plays the open sound and opens the recharge
    /// screen.
    /// </summary>
    public void JLBtnCallBack(int index)
    {
        SingleInstance.SingleInstance<UIManager>.instance.Close<UIRewardActivity>(PanelShowStyle.CenterScaleBigNomal);
        SingleInstance.SingleInstance<UIManager>.instance.ClearState();
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        SingleInstance.SingleInstance<Helpers>.instance.OpenRecharge(string.Empty);
    }

    public void ButtonOnClick()
    {
        ProtoNetWorkMessage.c2gs_pay_type msg = new global::ProtoNetWorkMessage.c2gs_pay_type();
        // int.Parse throws a FormatException if Define.IssueName is not integer text.
        msg.platform = int.Parse(Define.IssueName);
        SingleInstance.SingleInstance<MapServer>.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_pay_type);
    }
    /// <summary>
    /// The PayDef is looked up from cur_payID before switching. Type 0 shows a message. Type 1
    /// hands product id, name, server id, price, def id and server time to the SDK. Type 2 does
    /// nothing. Type 3 sends c2gs_pay_buy with the def id. Any other value is ignored.
    /// </summary>
    private void PaidType(int type)
    {
      PayDef data  = SingleInstance.SingleInstance<PayDefManager>.instance.GetDataByID(cur_payID);
        ProtoNetWorkMessage.c2gs_pay_buy msg;
        switch (type)
        {
            case 0:
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950102));
                break;
            case 1:
                SingleInstance.MonoSingleInstanceDontDestroy<AllSDKManager>.instance.PayPlugin(data.m_google_PID, data.m_name, SingleInstance.SingleInstance<ServerDataManager>.instance.choiceServer.id.ToString(), data.m_realMoney.ToString(), data.m_id, Helpers.serverTime.ToString());
                break;
            case 2:
                break;
            case 3:
                msg = new ProtoNetWorkMessage.c2gs_pay_buy();
                msg.id = data.m_id;
                SingleInstance.SingleInstance<MapServer>.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_pay_buy);
                break;
        }
    }

    #endregion

    #endregion
}
