using System.Collections.Generic;

/// <summary>
/// The player's VIP state: each level's rewards and whether they were claimed (Datas, indexed by
/// level), today's daily reward, the first-recharge tier, the VIP service button, and the
/// per-level figures of the Vip table (claim cost, recharge to unlock, exp-scroll uses).
/// </summary>
public class VIPHelper : SingleInstance<VIPHelper>
{
    private VIP[] m_datas;
    private int m_vipLevel;

    /// <summary>
    /// The first-recharge tier the server reported and its state; null until it reports one.
    /// </summary>
    public FirstPayData FirstpayPrizeData;

    /// <summary>
    /// Whether today's daily VIP reward was claimed.
    /// </summary>
    public bool DailyGet;

    /// <summary>
    /// 1 shows the VIP service button.
    /// </summary>
    public int guestState;

    /// <summary>
    /// Exp scrolls allowed a day at the level RefExpreelTimes was given.
    /// </summary>
    public int expreefNum;

    public VIP[] Datas
    {
        get
        {
            if (m_datas == null)
            {
                m_datas = new VIP[VipDefManager.instance.data.Count];
                for (int i = 0; i < m_datas.Length; i++)
                {
                    m_datas[i] = new VIP();
                    m_datas[i].Init(i, VipAwardState_Type.CantGet);
                    m_datas[i].InitDaily(i, VipAwardState_Type.CantGet);
                }
                RefreshStates();
            }
            return m_datas;
        }
    }

    /// <summary>
    /// Row id of the Vip table for a level; 0 when the table has no such level.
    /// </summary>
    public int GetID(int vipLevel)
    {
        VipDef def = GetDef(vipLevel);
        return def != null ? def.m_id : 0;
    }

    /// <summary>
    /// Gold the level's one-time reward costs.
    /// </summary>
    public int BuyMoney(int vipLevel)
    {
        VipDef def = GetDef(vipLevel);
        return def != null ? def.m_buygold : 0;
    }

    /// <summary>
    /// Total recharge that unlocks the level.
    /// </summary>
    public int PriviMoney(int vipLevel)
    {
        VipDef def = GetDef(vipLevel);
        return def != null ? def.m_money : 0;
    }

    public void RefExpreelTimes(int vipLevel)
    {
        VipDef def = GetDef(vipLevel);
        expreefNum = def != null ? def.m_exp_reel : 0;
    }

    /// <summary>
    /// The player's VIP level changed: levels up to it can be claimed, those above cannot.
    /// </summary>
    public void VipChange(int vipLevel)
    {
        m_vipLevel = vipLevel;
        if (m_datas != null)
            RefreshStates();
    }

    /// <summary>
    /// The server's VIP state (gs2c_vip_info): first-recharge tier, claimed level rewards, today's
    /// daily reward and the service button; the panels showing them are told.
    /// </summary>
    public void SetInfo(ProtoNetWorkMessage.gs2c_vip_info info)
    {
        FirstpayPrizeData = null;
        if (info.first_pay_id > 0)
        {
            FirstpayPrizeData = new FirstPayData(info.first_pay_id);
            FirstpayPrizeData.prizeState = (FistPayPrizeState_Type)info.first_pay_state;
        }
        VIP[] datas = Datas;
        List<int> claimed = new List<int>();
        for (int i = 0; i < datas.Length; i++)
        {
            bool got = info.vip_award.Contains(i);
            if (got && datas[i].state != VipAwardState_Type.IsGet)
                claimed.Add(i);
            datas[i].SetState(got ? VipAwardState_Type.IsGet : VipAwardState_Type.CantGet);
        }
        bool dailyClaimed = info.daily_get == 1 && !DailyGet;
        DailyGet = info.daily_get == 1;
        RefreshStates();
        guestState = info.guest_state;

        UIEventManager.instance.OnEvent(UIEventEnum.FirstPayStateChange);
        UIEventManager.instance.OnEvent(UIEventEnum.FirstPayBtnState);
        UIEventManager.instance.OnEvent<int>(UIEventEnum.VIPGuest_BtnState, guestState);
        foreach (int level in claimed)
            UIVipPrepaidBroadcastEvent.instance.OnEvent<int>(VIPBroadcast.GetVipReward, level);
        if (dailyClaimed)
            UIVipPrepaidBroadcastEvent.instance.OnEvent<int>(VIPBroadcast.GetDailyReward, m_vipLevel);
    }

    private void RefreshStates()
    {
        for (int i = 0; i < m_datas.Length; i++)
        {
            if (m_datas[i].state != VipAwardState_Type.IsGet)
                m_datas[i].SetState(i <= m_vipLevel ? VipAwardState_Type.CanGet : VipAwardState_Type.CantGet);
            m_datas[i].SetDailyState(i > m_vipLevel ? VipAwardState_Type.CantGet : DailyGet ? VipAwardState_Type.IsGet : VipAwardState_Type.CanGet);
        }
    }

    private VipDef GetDef(int vipLevel)
    {
        foreach (VipDef def in VipDefManager.instance.data.Values)
        {
            if (def.m_viplevel == vipLevel)
                return def;
        }
        return null;
    }
}
