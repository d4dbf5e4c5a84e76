/*
 * Entry button for the recharge-ranking panel. It shows itself only while the RechargeRanking
 * activity is open and both JudgeSimpleActive for m_activeID and VipLevleLimit pass. It rechecks
 * on Start, on the activity's Show event and on FunctionLimitRef, and the activity's Close event
 * hides it and closes the panel. Every visibility change tells the parent grid to reposition so
 * the neighbouring buttons close the gap.
 */
using UnityEngine;

/// <summary>
/// 充值排行开启按钮.
/// 功能:简易判断是否开启.
/// </summary>
public class RechargeRankingBtn : MonoBehaviour
{
    /// <summary>
    /// Id passed to JudgeSimpleActive and to the unlock-animation checks.
    /// </summary>
    private const int  m_activeID = 7;
    [SerializeField]
    private UIGrid m_grid;

    private RechargeRankingActivityData m_data;     //活动数据.

    /// <summary>
    /// 添加事前事件.
    /// </summary>
    private void Start()
    {
        // The listeners are added before the current state is checked, so a Show or Close raised
        // later is still received.
        UIEventListener.Get(gameObject).onClick = BtnClickCallBack;
        SingleInstance<UIEventManager>.instance.AddEvent<RechargeRankingActivityData>(UIEventEnum.RechargeRankingShow, Open);
        SingleInstance<UIEventManager>.instance.AddEvent<RechargeRankingActivityData>(UIEventEnum.RechargeRankingClose, Close);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.FunctionLimitRef, Ref);

        m_data = SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.RechargeRanking) as RechargeRankingActivityData;
        if (m_data != null && m_data.state == ActivityState_Type.Open)
        {
            Open(m_data);
        }
        else
        {
            gameObject.SetActive(false);
            m_grid.repositionNow = true;
        }
    }

    /// <summary>
    /// 移除添加事件.
    /// </summary>
    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<RechargeRankingActivityData>(UIEventEnum.RechargeRankingShow, Open);
        SingleInstance<UIEventManager>.instance.RemoveEvent<RechargeRankingActivityData>(UIEventEnum.RechargeRankingClose, Close);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.FunctionLimitRef, Ref);
    }

    /// <summary>
    /// 开启.
    /// </summary>
    /// <param name="data">数据.</param>
    private void Open(RechargeRankingActivityData data)
    {
        m_data = data;


        bool _isShow = 
            SingleInstance<ActivityManager>.Instance.JudgeSimpleActive(m_activeID) 
            && SingleInstance<ActivityManager>.instance.VipLevleLimit(m_data);

        // The unlock animation is created only when the button will be visible and
        // UnLockAnimationControl allows it for this id.
        if (_isShow && MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.JudgeCanPlayAni(m_activeID))
        {
            new UnLockAnimation(gameObject, m_activeID);
        }

        gameObject.SetActive(_isShow);
        m_grid.repositionNow = true;
    }

    private void Ref()
    {
        m_data = SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.RechargeRanking) as RechargeRankingActivityData;
        // Unlike Open, Ref fetches the activity itself and checks its state, so it can hide the
        // button once the activity is no longer open.
        if (m_data != null && m_data.state == ActivityState_Type.Open)
        {
            bool _isShow =
            SingleInstance<ActivityManager>.Instance.JudgeSimpleActive(m_activeID)
            && SingleInstance<ActivityManager>.instance.VipLevleLimit(m_data);

            if (MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.JudgeCanPlayAni(m_activeID))
            {
                if (_isShow)
                {
                    new UnLockAnimation(gameObject, m_activeID);
                }
            }
            gameObject.SetActive(_isShow);
            m_grid.repositionNow = true;
        }
        else
        {
            gameObject.SetActive(false);
            m_grid.repositionNow = true;
        }
    }

    /// <summary>
    /// 消失.
    /// </summary>
    /// <param name="data">数据.</param>
    private void Close(RechargeRankingActivityData data)
    {
        m_data = data;
        gameObject.SetActive(false);
        m_grid.repositionNow = true;
        // Closes the panel and then removes it with DelUI.
        SingleInstance<UIManager>.instance.CloseUI<UIRechargeRanking>(PanelShowStyle.CenterScaleBigNomal);
        SingleInstance<UIManager>.instance.DelUI<UIRechargeRanking>();
    }

    /// <summary>
    /// 按钮回调.
    /// </summary>
    /// <param name="go">点击的btn.</param>
    private void BtnClickCallBack(GameObject go)
    {
        SingleInstance<UIManager>.instance.OpenUI<UIRechargeRanking>(PanelShowStyle.CenterScaleBigNomal);
    }
}
