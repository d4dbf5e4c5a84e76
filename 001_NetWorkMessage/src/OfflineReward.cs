/*
 * Shows the offline reward panel and sends the player's claim choice to the server. OnEnable reads
 * the time, experience, item list and gold costs from the OfflineRewardManager singleton, so Init
 * must have run before the panel is enabled. Each OnEnable fills the labels again. Each button
 * ends in RewardReceive, which sends only the chosen Offline_Type. The manager's data is not
 * changed here.
 */
using System;
using UnityEngine;
using SingleInstance;

public class OfflineReward : MonoBehaviour
{
    [SerializeField]
    private UILabel m_title;

    [SerializeField]
    private UILabel m_offlineTime;

    [SerializeField]
    private UILabel m_offlineTimeTips;

    [SerializeField]
    private UILabel m_offlineExp;

    [SerializeField]
    private UILabel m_offlineExpTips;

    [SerializeField]
    private UILabel m_extraTitle;

    [SerializeField]
    private GameObject m_reward; //随机奖励显示父节点

    [SerializeField]
    private Prop[] m_prop; //随机物品道具

    [SerializeField]
    private UILabel m_noPropTips; //没有随机物品显示 提示

    [SerializeField]
    private UILabel m_spend1;

    [SerializeField]
    private UILabel m_spend2;

    [SerializeField]
    private UILabel m_spendButton1;

    [SerializeField]
    private UILabel m_spendButton2;

    [SerializeField]
    private UILabel m_spendButton3;

    [SerializeField]
    private Color m_green;

    [SerializeField]
    private Color m_red;

    private void OnEnable()
    {
        m_title.text = Helpers.Language(900296);
        // The quotient is split into a count of sixties and a remainder, so 7500 gives time 125,
        // formatted as 2 and 5.
        int time = (int)(SingleInstance<OfflineRewardManager>.instance.offlineTime / 60);
        m_offlineTime.text = string.Format(Helpers.Language(900288), time / 60, time % 60);
        m_offlineTimeTips.text = Helpers.Language(900327);
        m_offlineExp.text = string.Format(Helpers.Language(900289), SingleInstance<OfflineRewardManager>.instance.offlineExp);
        if (Helpers.playerData.VipLevel > 0)
        {
            // The VIP level is mapped to a definition ID before the lookup. A missing definition
            // shows 0 instead of failing.
            int vipId = SingleInstance<VIPHelper>.instance.GetID(Helpers.playerData.VipLevel);
            var vipDef = SingleInstance<VipDefManager>.instance.GetDataByID(vipId);
            m_offlineExpTips.text = string.Format(Helpers.Language(900292), Helpers.playerData.VipLevel, vipDef != null ? vipDef.m_offline_exp : 0);
        }
        else
        {
            m_offlineExpTips.text = Helpers.Language(900291);
        }
        m_extraTitle.text = Helpers.Language(900290);
        PropData[] data = SingleInstance<OfflineRewardManager>.instance.data;
        // The reward parent is hidden when the server sent no items, and the no-item tip below is
        // shown in its place.
        m_reward.SetActive(data.Length > 0);
        // The loop runs over the fixed slots, not the data. Slots past the item count are reset,
        // so entries from an earlier enable don't stay. Items beyond the slot count are not shown.
        for (int i = 0; i < m_prop.Length; i++)
        {
            if (i < data.Length)
            {
                m_prop[i].Set(data[i]);
            }
            else
            {
                m_prop[i].Reset();
            }
        }
        m_noPropTips.gameObject.SetActive(data.Length == 0);
        m_noPropTips.text = Helpers.Language(900297);
        // The cost turns red when the player's gold is below it. Get returns 0 for a type with no
        // configured cost, so that case is always green.
        m_spend1.color = Helpers.playerData.m_gold < SingleInstance<OfflineRewardManager>.instance.Get(Offline_Type.Double) ? m_red : m_green;
        m_spend1.text = SingleInstance<OfflineRewardManager>.instance.Get(Offline_Type.Double).ToString();
        m_spend2.color = Helpers.playerData.m_gold < SingleInstance<OfflineRewardManager>.instance.Get(Offline_Type.FiveTime) ? m_red : m_green;
        m_spend2.text = SingleInstance<OfflineRewardManager>.instance.Get(Offline_Type.FiveTime).ToString();
        m_spendButton1.text = Helpers.Language(900293);
        m_spendButton2.text = Helpers.Language(900294);
        m_spendButton3.text = Helpers.Language(900295);
    }

    public void Button1OnClick()//免费的
    {
        RewardReceive(Offline_Type.Free);
    }

    /// <summary>
    /// The paid claim is checked against gold on the client first. When gold is short, no message
    /// is sent.
    /// </summary>
    public void Button2OnClick()//2倍
    {
        if (Helpers.playerData.m_gold < SingleInstance<OfflineRewardManager>.instance.Get(Offline_Type.Double))
        {
            //弹出充值界面
            if (Helpers.globalVariable.m_jumpUI != 1)
            {
                UIHelper.ShowNoGoldNotJump(false, Helpers.Language(100016));
            }
            else
            {
                SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.HintTypeYesOrNo, Helpers.Language(100016), Helpers.Language(70002), () =>
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                }, Helpers.Language(70339), () =>
               {
                   SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                   SingleInstance<UIManager>.instance.CloseUI<UIOfflineReward>(PanelShowStyle.Nomal);
                   SingleInstance<Helpers>.instance.OpenRecharge(typeof(UIOfflineReward).ToString());
               });
            }
            return;
        }
        RewardReceive(Offline_Type.Double);
    }

    /// <summary>
    /// Same flow as Button2OnClick, using the FiveTime cost.
    /// </summary>
    public void Button3OnClick()//5倍
    {
        if (Helpers.playerData.m_gold < SingleInstance<OfflineRewardManager>.instance.Get(Offline_Type.FiveTime))
        {
            //弹出充值界面
            if (Helpers.globalVariable.m_jumpUI != 1)
            {
                UIHelper.ShowNoGoldNotJump(false, Helpers.Language(100016));
            }
            else
            {
                SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.HintTypeYesOrNo, Helpers.Language(100016), Helpers.Language(70002), () =>
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                }, Helpers.Language(70339), () =>
               {
                   SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                   SingleInstance<UIManager>.instance.CloseUI<UIOfflineReward>(PanelShowStyle.Nomal);
                   SingleInstance<Helpers>.instance.OpenRecharge(typeof(UIOfflineReward).ToString());
               });
            }
            return;
        }
        RewardReceive(Offline_Type.FiveTime);
    }

    /// <summary>
    /// Sends only the numeric type. Any granted reward comes back from the server.
    /// </summary>
    private void RewardReceive(Offline_Type type)
    {
        ProtoNetWorkMessage.c2gs_get_offline_exp msg = new ProtoNetWorkMessage.c2gs_get_offline_exp();
        msg.type = (int)type;
        SingleInstance<MapServer>.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_get_offline_exp);
    }
}
