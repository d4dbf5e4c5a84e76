/*
 * Draws one reward row. Init takes the activity and one PrizeData, fills the rank text and item
 * icons, and styles the claim button from prizeState. A click sends a claim request to the map
 * server, but only after the ranking has ended and only if the bag has room for the row's items.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 充值排行兑换.
/// 功能:充值排行兑换节点.
/// </summary>
public class PrizeNode : PrizeItem<RewardActivityDataBase, PrizeData>
{
    [SerializeField]
    private UILabel m_orderNum;             //排行数.
    [SerializeField]
    private GameObject m_isGet;
    [SerializeField]
    private UIButton m_btn;                 //领取按钮.
    [SerializeField]
    private UISprite m_btnSprite;           //按钮图片.
    [SerializeField]
    private UILabel m_btnLabel;             //按钮名字.

    [SerializeField]
    private List<Prop> m_prop;              //物品节点.
    [SerializeField]
    private UIGrid m_grid;                  //表.
    [SerializeField]
    private UISprite m_backSprite;          //背景.

    /// <summary>
    /// 初始化.
    /// </summary>
    /// <param name="activityData">活动数据.</param>
    /// <param name="data">兑换数据.</param>
    public override void Init(ActivityDataBase activityData, PrizeData data)
    {
        base.Init(activityData, data);
        // When base.Init leaves m_data null, the row keeps its old contents.
        if (m_data == null)
        {
            return;
        }

        m_orderNum.text = m_data.conditionDes;     //排行.

        // Prop slots past the prize's item count are Reset rather than Set.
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
        // repositionNow makes the grid lay the icons out again on its next update.
        m_grid.repositionNow = true;

        // Not shows a disabled button and Can an enabled one, each with its own sprite and
        // language text. Yet hides the button and shows the claimed marker.
        switch (m_data.prizeState)
        {
            case ActivityPrizeState_Type.Not:
                BtnDisable();
                m_btnSprite.spriteName = "button_liaotian1-2";
                m_btnLabel.text = SingleInstance<Helpers>.instance.GetLanguageString(730010);
                break;
            case ActivityPrizeState_Type.Can:
                BtnNormol();
                m_btnSprite.spriteName = "button_liaotian1-3";
                m_btnLabel.text = SingleInstance<Helpers>.instance.GetLanguageString(730009);
                break;
            case ActivityPrizeState_Type.Yet:
                m_btn.gameObject.SetActive(false);
                m_isGet.gameObject.SetActive(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 按钮回调.
    /// </summary>
    public void BtnClickCallback()
    {
        RechargeRankingActivityData _data = SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.RechargeRanking) as RechargeRankingActivityData;
        // While the ranking activity's end time is still ahead of server time, the claim is
        // refused with a message, so rewards can only be taken after the ranking ends.
        if (_data.endTime - Helpers.serverTime > 0 && m_activityData.type == Activity_Type.RechargeRanking)
        {
            SingleInstance<UIEventManager>.instance.OnEvent <string>(UIEventEnum.NewMessage, Helpers.Language(80000073));
            return;
        }
        // BagIsFull is given the row's items; if it reports a full bag, nothing is sent.
        if (!Helpers.BagIsFull(m_data.props, true))
        {
            c2gs_get_active_award _msg = new c2gs_get_active_award();
            _msg.id = activityId;
            _msg.order = prizeIndex;
            SingleInstance<MapServer>.instance.Send(_msg, GameCode.cmd_c2gs_get_active_award);
            // The button is disabled right after sending so a second click can't resend the
            // request. A later Init with state Can enables it again.
            BtnDisable();
        }
    }

    /// <summary>
    /// 按钮启动.
    /// </summary>
    private void BtnNormol()
    {
        m_btn.isEnabled = true;
    }

    /// <summary>
    /// 按钮不起用.
    /// </summary>
    private void BtnDisable()
    {
        m_btn.isEnabled = false;
    }
}
