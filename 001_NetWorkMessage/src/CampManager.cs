using System;
using SingleInstance;
using ProtoBuf;

/// <summary>
/// 阵营数据
/// </summary>
public class CampManager:SingleInstance<CampManager>
{
    /// <summary>
    /// 军团等级
    /// </summary>
    public int m_level;
    /// <summary>
    /// 阵营id
    /// </summary>
    public int m_campID;
    /// <summary>
    /// 阵营领袖名字
    /// </summary>
    public string[] m_leaderNames;
    /// <summary>
    /// 本周荣誉
    /// </summary>
    public int m_thisWeekHonor;
    /// <summary>
    /// 上周荣誉
    /// </summary>
    public int m_lastWeekHonor;
    /// <summary>
    /// 总荣誉值
    /// </summary>
    public int m_haveHonor;
    /// <summary>
    /// 荣誉排名
    /// </summary>
    public int m_honorRank;
    /// <summary>
    /// 今日杀敌
    /// </summary>
    public int m_todayKill;
    /// <summary>
    /// 昨日杀敌
    /// </summary>
    public int m_yesterdayKill;
    /// <summary>
    /// 本周杀敌
    /// </summary>
    public int m_thisWeekKill;
    /// <summary>
    /// 上周杀敌
    /// </summary>
    public int m_lastWeekKill;
    /// <summary>
    /// 累计杀敌
    /// </summary>
    public int m_totalKill;
    /// <summary>
    /// 已有荣誉
    /// </summary>
    public int m_honor;
    /// <summary>
    /// 已有战功
    /// </summary>
    public int m_feats;


    /// <summary>
    /// 属性
    /// </summary>
    public int[] m_attribute;
    /// <summary>
    /// 等级数据
    /// </summary>
    public Military_rankDef m_def;
    /// <summary>
    /// 下一级
    /// </summary>
    public Military_rankDef m_nextDef;

    public CampManager()
    {
        this.m_leaderNames = new string[6];
    }
    /// <summary>
    /// 设置军团等级
    /// </summary>
    public void SetMilitary(int level)
    {
        m_attribute = new int[4];

        m_level = level;
        // Rank ids are laid out in blocks of 12 per camp. Example: camp 2, level 3 gives id 3 + 12
        // = 15.
        int id = level + 12 * (m_campID - 1);
        m_def = Military_rankDefManager.instance.GetDataByID(id);
        // A rank row from another camp is ignored, so m_attribute stays all zeros.
        if(m_def != null && m_def.m_camp_type == m_campID)
        {
            string att = m_def.m_add_attribute;
            string[] attArray = att.Split(';');
            for (int i = 0; i < attArray.Length; i++)
            {
                string[] arry = attArray[i].Split(',');
                if (arry.Length == 2)
                {
                    // Keeps only the value after the comma, indexed by position. More than 4
                    // entries would overflow the 4-slot array.
                    m_attribute[i] = int.Parse(arry[1]);
                }
            }
        }

        // A null next rank means no higher rank was found, and the progress methods then measure
        // against the current rank.
        id = level + 1 + 12 * (m_campID - 1);
        m_nextDef = Military_rankDefManager.instance.GetDataByID(id);
        if (m_nextDef != null && m_nextDef.m_camp_type != m_campID)
            m_nextDef = null;
    }
    /// <summary>
    /// 设置leader名字
    /// </summary>
    public void SetLeaderName(string[] name)
    {
        this.m_leaderNames = name;
    }

    public float GetExpPer()
    {
        // At the top rank, progress is measured against the current rank's feats value. A zero
        // feats value gives infinity or NaN.
        if (m_nextDef == null)
        {
            if(m_def != null && m_def.m_camp_type == m_campID)
                return m_feats * 1.0f / m_def.m_feats_value;
            else
                return 0;
        }
        return m_feats * 1.0f / m_nextDef.m_feats_value;
    }

    public string GetExpString()
    {
        if (m_nextDef == null)
        {
            if (m_def != null && m_def.m_camp_type == m_campID)
                return m_feats + "/" + m_def.m_feats_value;
            else
                return "0/0";
        }
        return m_feats + "/" + m_nextDef.m_feats_value;
    }
}
