/*
 * Singleton store for the recharge ranking. RefreshRankingList replaces the rows from a
 * gs2c_pay_rank_info message, ordered by rank, and finds the player's own rank by name. m_myMoney
 * is read by the panel, and RechargeRankingActivityData.Close zeroes both m_myRank and m_myMoney.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoNetWorkMessage;
using System.Linq;

/// <summary>
/// 充值排行管理.
/// 功能:管理排行数据.
/// </summary>
public class RechargeRankingManager : SingleInstance<RechargeRankingManager>
{
    public List<RechareRankingData> m_rankingList;  //充值排行数据.

    public int m_myRank; //自己的名次.
    public int m_myMoney; //自己的充值数量.

    public RechargeRankingActivityData active;
    
    private Dictionary<int, RechareRankingData> m_dic = new Dictionary<int, RechareRankingData>();

    public RechargeRankingManager()
    {
        active = SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.RechargeRanking) as RechargeRankingActivityData;
        m_rankingList = new List<RechareRankingData>();
    }

    public void RefreshRankingList(gs2c_pay_rank_info msg)
    {
        m_rankingList.Clear();
        m_dic.Clear();
        //解析数据.
        for (int i = 0; i < msg.infos.Count; i++)
        {
            RechareRankingData _data = new RechareRankingData(msg.infos[i]);
            // Rows are keyed by rank, so a message with two rows of the same rank makes
            // Dictionary.Add throw.
            m_dic.Add(_data.order,_data);
        }
        m_rankingList = m_dic.OrderBy(p => p.Key).ToDictionary(p => p.Key, o => o.Value).Values.ToList();

        //刷新自己的名次.
        foreach (var item in m_rankingList)
        {
            // The player's rank comes from the first row whose name equals the local player's
            // name. With no match it ends at 0; with an empty list, m_myRank keeps its previous
            // value.
            if (item.name == SingleInstance<GameGlobalData>.instance.playerData.m_info.m_name)
            {
                m_myRank = item.order;
                break;
            }
            m_myRank = 0;
        }
    }

}

/// <summary>
/// 充值排行数据.
/// 功能:充值排行数据.
/// </summary>
public class RechareRankingData
{
    //构造.
    public RechareRankingData(pay_rank_info info)
    {
        this.order = info.rank;
        this.name = info.name;
        // career is cast to Career_Type and turned into text by Helpers.GetCareer.
        this.occ = Helpers.GetCareer((CommonEnum.Career_Type)info.career);
        this.combatPower = info.fight;
        this.roleLevel = info.level;
        this.totalMoney = info.totalAmount;
    }

    public int order;                          //名次.
    public string name = string.Empty;         //姓名.
    public string occ = string.Empty;          //职业.
    public int combatPower;                    //战力.
    public int roleLevel;                      //等级.

    public int totalMoney;                     //充值.
}
