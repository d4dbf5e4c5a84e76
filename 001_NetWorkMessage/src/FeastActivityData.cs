using System.Collections.Generic;

/// <summary>
/// Daily feast. The def's m_args gives the spending tiers, "gold,double" split by ';': spending
/// that much gold today raises the feast bonus to double; currentSpend is the tier today's spending
/// (the daily spending activity's count) reached.
/// </summary>
public class FeastActivityData : DailyUsualActivityDataBase
{
    public class Spend
    {
        public int gold;
        public int @double;
    }

    private List<Spend> m_spends = new List<Spend>();

    public FeastActivityData(ActivityDef def) : base(def)
    {
        if (def != null && !string.IsNullOrEmpty(def.m_args))
        {
            foreach (string tier in def.m_args.Split(';'))
            {
                string[] values = tier.Split(',');
                m_spends.Add(new Spend { gold = int.Parse(values[0]), @double = int.Parse(values[1]) });
            }
        }
    }

    /// <summary>
    /// The highest tier today's spending reached; a tier of no bonus when none is reached.
    /// </summary>
    public Spend currentSpend
    {
        get
        {
            DailyExpendActivityData expend = ActivityManager.instance.GetActivity(Activity_Type.DailyExpend) as DailyExpendActivityData;
            int spent = expend == null ? 0 : expend.dailyExpendNum;
            Spend current = new Spend();
            foreach (Spend spend in m_spends)
            {
                if (spend.gold <= spent && spend.gold >= current.gold)
                {
                    current = spend;
                }
            }
            return current;
        }
    }
}
