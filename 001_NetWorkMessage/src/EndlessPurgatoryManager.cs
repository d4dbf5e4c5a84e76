using System.Collections.Generic;
using ProtoNetWorkMessage;
using SingleInstance;

/// <summary>
/// State of the endless purgatory (the tower). Its floors are the Copy_info rows of copy type
/// EndlessPurgatory on a Tower map, in id order (floor 1 first); the team tower is the row on a
/// TeamTower map. Counts, promotes, resets, sweeps and results follow the server's replies; prices
/// and limits come from the floor rows and the global variables (m_kilo_tower_*).
/// </summary>
public class EndlessPurgatoryManager : SingleInstance<EndlessPurgatoryManager>
{
    /// <summary> Tab the purgatory panel opens on next; Init sets it back to Normal. </summary>
    public Purgatory_Type purgatoryType = Purgatory_Type.Normal;
    /// <summary> Which tower the last success or fail belongs to. </summary>
    public Purgatory_Type resultType = Purgatory_Type.Normal;
    /// <summary> Grade of the last team clear. </summary>
    public Purgatory_Star purgatoryStar = Purgatory_Star.C;
    /// <summary> Floor shown on the panel (1..layers). </summary>
    public int layer = 1;
    /// <summary> Challenges left for the solo and the team tower. </summary>
    public int surplus;
    public int teamSurplus;
    /// <summary> Highest team wave reached and the wave of the running team challenge. </summary>
    public int teamMaxLayer;
    public int wave;
    /// <summary> Pending delayed result task, so leaving the map can cancel it. </summary>
    public TimeTask delay;
    /// <summary> Floors passed by the last sweep, in order. </summary>
    public List<EndlessPurgatoryData> sweeps = new List<EndlessPurgatoryData>();
    /// <summary> Rewards of the team tower: shown per wave while inside and on the clear. </summary>
    public List<PropData> teamWaveProp = new List<PropData>();
    public List<PropData> teamProp = new List<PropData>();

    private List<Copy_infoDef> m_floors;
    private Copy_infoDef m_teamCopy;
    private int m_currentLayer = 1;
    private int m_maxLayer;
    private int m_buyTime;
    private int m_teamBuyTime;
    private int m_promote;
    private int m_teamPromote;

    public EndlessPurgatoryManager()
    {
        Load();
        if (m_floors.Count > 0)
        {
            surplus = m_floors[0].m_free_cd;
        }
        if (m_teamCopy != null)
        {
            teamSurplus = m_teamCopy.m_free_cd;
        }
    }

    private void Load()
    {
        m_floors = new List<Copy_infoDef>();
        foreach (Copy_infoDef def in Copy_infoDefManager.instance.data.Values)
        {
            if (def.m_type != (int)Copy_Type.EndlessPurgatory)
            {
                continue;
            }
            MapDef map = MapDefManager.instance.GetDataByID(def.m_mapID);
            if (map != null && map.m_type == (int)CommonEnum.Map_Type.TeamTower)
            {
                m_teamCopy = def;
            }
            else
            {
                m_floors.Add(def);
            }
        }
        m_floors.Sort((a, b) => a.m_id.CompareTo(b.m_id));
    }

    private static GlobalVariableDef global
    {
        get { return GlobalVariableDefManager.instance.GetDataByID(1); }
    }

    #region floors
    /// <summary> Number of floors. </summary>
    public int layers
    {
        get { return m_floors.Count; }
    }

    /// <summary> Floor to challenge next; one past layers once the last floor is cleared. </summary>
    public int currentLayer
    {
        get { return m_currentLayer; }
    }

    /// <summary> Best floor cleared (0: none yet). </summary>
    public int maxLayer
    {
        get { return m_maxLayer; }
    }

    /// <summary> Floor a challenge enters: the current one, kept within the floors. </summary>
    public int current
    {
        get { return m_currentLayer > layers ? layers : m_currentLayer; }
    }

    /// <summary> Copy id of the floor a challenge enters. </summary>
    public int currentLayerMapId
    {
        get { return current > 0 ? m_floors[current - 1].m_id : 0; }
    }

    /// <summary> Data of floor n (1-based), or null outside the floors. </summary>
    public EndlessPurgatoryData Get(int n)
    {
        if (n < 1 || n > layers)
        {
            return null;
        }
        return new EndlessPurgatoryData(n, m_floors[n - 1]);
    }
    #endregion

    #region challenges and purchases
    public void SetSurplus(int number)
    {
        surplus = number;
    }

    public void SetTeamSurplus(int number)
    {
        teamSurplus = number;
    }

    /// <summary> A bought challenge: one more try, one purchase used. </summary>
    public void SurplusSuccess()
    {
        m_buyTime++;
        surplus++;
    }

    public void TeamSurplusSuccess()
    {
        m_teamBuyTime++;
        teamSurplus++;
    }

    /// <summary> Purchases made today. </summary>
    public int currentBuyTime
    {
        get { return m_buyTime; }
    }

    /// <summary> Purchases the player's VIP level allows (m_vip_BuyCount of floor 1, by VIP level). </summary>
    public int currentBuyMaxTime
    {
        get
        {
            if (layers == 0)
            {
                return 0;
            }
            int[] counts = Ints(m_floors[0].m_vip_BuyCount, ';');
            int vip = GameGlobalData.instance.playerData.VipLevel;
            return vip >= 0 && vip < counts.Length ? counts[vip] : 0;
        }
    }

    /// <summary> Gold price of the next purchase (one price a purchase, the last one repeats). </summary>
    public int currentBuySpend
    {
        get { return layers == 0 ? 0 : Price(m_floors[0].m_buy_price, m_buyTime); }
    }

    public int currentBindBuySpend
    {
        get { return layers == 0 ? 0 : Price(m_floors[0].m_bind_buy_price, m_buyTime); }
    }

    private static int Price(string prices, int index)
    {
        int[] list = Ints(prices, ';');
        if (list.Length == 0)
        {
            return 0;
        }
        return list[index < list.Length ? index : list.Length - 1];
    }
    #endregion

    #region promote
    /// <summary> Promote steps "gold,bonus;gold,bonus;..." in order. </summary>
    private static int[][] promoteSteps
    {
        get
        {
            string config = global.m_kilo_tower_promote;
            if (string.IsNullOrEmpty(config))
            {
                return new int[0][];
            }
            string[] steps = config.Split(';');
            int[][] result = new int[steps.Length][];
            for (int i = 0; i < steps.Length; i++)
            {
                result[i] = Ints(steps[i], ',');
            }
            return result;
        }
    }

    /// <summary> Bonus bought so far. </summary>
    public int plus
    {
        get { return PlusOf(m_promote); }
    }

    /// <summary> Bonus of the team tower's promotes. </summary>
    public int teamPlus
    {
        get { return PlusOf(m_teamPromote); }
    }

    private static int PlusOf(int promotes)
    {
        int[][] steps = promoteSteps;
        int sum = 0;
        for (int i = 0; i < promotes && i < steps.Length; i++)
        {
            sum += steps[i][1];
        }
        return sum;
    }

    public bool isMaxPlus
    {
        get { return m_promote >= promoteSteps.Length; }
    }

    /// <summary> Gold and bonus of the next step (the last step's once all are bought). </summary>
    public int cost
    {
        get { return NextStep(0); }
    }

    public int deltaPlus
    {
        get { return NextStep(1); }
    }

    private int NextStep(int field)
    {
        int[][] steps = promoteSteps;
        if (steps.Length == 0)
        {
            return 0;
        }
        return steps[m_promote < steps.Length ? m_promote : steps.Length - 1][field];
    }

    public void PlusSuccess()
    {
        m_promote++;
    }

    public void TeamPlusSuccess()
    {
        m_teamPromote++;
    }

    public void SetTeamPlus(int number)
    {
        m_teamPromote = number;
    }
    #endregion

    #region results
    /// <summary> The current floor is cleared: the record moves up and the next floor opens. </summary>
    public void DekaronSuccess()
    {
        resultType = Purgatory_Type.Normal;
        if (m_currentLayer > m_maxLayer)
        {
            m_maxLayer = m_currentLayer;
        }
        if (m_currentLayer <= layers)
        {
            m_currentLayer++;
        }
    }

    public void DekaronFail()
    {
        resultType = Purgatory_Type.Normal;
    }

    public void TeamDekaronSuccess()
    {
        resultType = Purgatory_Type.Team;
    }

    public void TeamDekaronFail()
    {
        resultType = Purgatory_Type.Team;
    }

    /// <summary> The team clear's grade and rewards. </summary>
    public void TeamResult(gs2c_team_copy_award msg)
    {
        purgatoryStar = (Purgatory_Star)msg.star;
        teamProp = TeamRewards();
    }

    /// <summary> Back to floor 1; the record stays. </summary>
    public void ResetLayer()
    {
        m_currentLayer = 1;
        layer = 1;
    }

    /// <summary> Every floor from the current one to the record is passed at once. </summary>
    public void SweepSuccess()
    {
        sweeps.Clear();
        for (int n = m_currentLayer; n <= m_maxLayer && n <= layers; n++)
        {
            sweeps.Add(Get(n));
        }
        if (m_currentLayer <= m_maxLayer)
        {
            m_currentLayer = m_maxLayer + 1;
        }
    }

    /// <summary>
    /// Leaving the tower map after a result: a result still pending is dropped (it would open its
    /// panel on the next map); a team exit also ends the wave count.
    /// </summary>
    public void SetMapLifecycle(MapLifecycle_Type type)
    {
        if (type != MapLifecycle_Type.NoramlUnLoading && type != MapLifecycle_Type.TeamUnLoading)
        {
            return;
        }
        if (delay != null)
        {
            TimeTaskManager.instance.RemoveTask(delay);
            delay = null;
        }
        if (type == MapLifecycle_Type.TeamUnLoading)
        {
            wave = 0;
        }
    }
    #endregion

    #region team
    /// <summary> Waves of the team tower: one "monster,count" group of its row each. </summary>
    public int teamLayers
    {
        get { return m_teamCopy == null || string.IsNullOrEmpty(m_teamCopy.m_boss_id) ? 0 : m_teamCopy.m_boss_id.Split(';').Length; }
    }

    public int teamCopyId
    {
        get { return m_teamCopy == null ? 0 : m_teamCopy.m_id; }
    }

    /// <summary> The team row's rewards for the player's career. </summary>
    public List<PropData> TeamRewards()
    {
        List<PropData> list = new List<PropData>();
        if (m_teamCopy != null)
        {
            foreach (CopyMapReward reward in new CopyMap(m_teamCopy.m_id, m_teamCopy.m_free_cd, m_teamCopy.m_vip_BuyCount).m_reward)
            {
                list.Add(new PropData(reward.m_itemID, reward.m_number));
            }
        }
        return list;
    }
    #endregion

    #region sweep limits and barred items
    /// <summary> VIP level and player level either of which allows sweeping ("vip,level"). </summary>
    public int sweepVipLevel
    {
        get { return SweepLimit(0); }
    }

    public int sweepLevel
    {
        get { return SweepLimit(1); }
    }

    private static int SweepLimit(int index)
    {
        int[] limits = Ints(global.m_kilo_tower_sweep, ',');
        return limits.Length == 2 ? limits[index] : 0;
    }

    public string sweepLevelTips
    {
        get { return string.Format(Helpers.Language(401175), sweepLevel) + string.Format(Helpers.Language(401176), sweepVipLevel); }
    }

    /// <summary> Whether the item is one the tower bars (m_kilo_tower_forbid_item, ids split by ';'). </summary>
    public bool IsLimitUseProp(int itemId)
    {
        return System.Array.IndexOf(Ints(global.m_kilo_tower_forbid_item, ';'), itemId) >= 0;
    }
    #endregion

    private static int[] Ints(string text, char separator)
    {
        if (string.IsNullOrEmpty(text))
        {
            return new int[0];
        }
        string[] parts = text.Split(separator);
        int[] values = new int[parts.Length];
        for (int i = 0; i < parts.Length; i++)
        {
            int.TryParse(parts[i], out values[i]);
        }
        return values;
    }
}
