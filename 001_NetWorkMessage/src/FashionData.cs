using System.Collections.Generic;

/// <summary>
/// The fashions the player can have: one entry per fashion line of the Freestyle table (a line
/// runs from its first star through m_next_id), holding the line's current star id, whether the
/// player owns it, wears it and until when.
/// </summary>
public class FashionData : SingleInstance<FashionData>
{
    /// <summary>
    /// fasionTime of a fashion never owned (LockPanel shows it without the expired note).
    /// </summary>
    public const int NOT_OWNED = -2;

    public class Fashion
    {
        public int fashionID;
        public FreestyleDef freestyleDef;
        /// <summary>
        /// 1 while the player owns the fashion, 0 when it isn't owned or has expired.
        /// </summary>
        public int state;
        public bool Is_Wear;
        /// <summary>
        /// Expiry in server seconds: 0 for a permanent fashion, NOT_OWNED for one never owned.
        /// </summary>
        public int fasionTime;

        public Fashion(int id, int state, int wear, int time)
        {
            fashionID = id;
            freestyleDef = SingleInstance<FreestyleDefManager>.Instance.GetDataByID(id);
            this.state = state;
            Is_Wear = wear == 1;
            fasionTime = time;
        }

        public bool Is_Active
        {
            get { return state == 1; }
        }
    }

    private Dictionary<int, Fashion> m_fashions = new Dictionary<int, Fashion>();

    /// <summary>
    /// Every line at its first star, not owned; the fashion the player wears (m_fashionID) takes
    /// its line's place as owned and worn.
    /// </summary>
    public FashionData()
    {
        Dictionary<int, FreestyleDef> defs = SingleInstance<FreestyleDefManager>.Instance.data;
        HashSet<int> nextIDs = new HashSet<int>();
        foreach (FreestyleDef def in defs.Values)
            nextIDs.Add(def.m_next_id);
        foreach (FreestyleDef def in defs.Values)
        {
            if (!nextIDs.Contains(def.m_id))
                m_fashions[def.m_id] = new Fashion(def.m_id, 0, 0, NOT_OWNED);
        }
        int worn = SingleInstance<GameGlobalData>.instance.playerData.m_info.m_fashionID;
        if (worn != 0 && GetLineStart(worn) != 0)
        {
            m_fashions.Remove(GetLineStart(worn));
            m_fashions[worn] = new Fashion(worn, 1, 1, 0);
        }
    }

    /// <summary>
    /// The first star id of the line that holds this id, 0 for an id of no line.
    /// </summary>
    private int GetLineStart(int id)
    {
        foreach (int start in m_fashions.Keys)
        {
            for (FreestyleDef def = SingleInstance<FreestyleDefManager>.Instance.GetDataByID(start); def != null; def = SingleInstance<FreestyleDefManager>.Instance.GetDataByID(def.m_next_id))
            {
                if (def.m_id == id)
                    return start;
            }
        }
        return 0;
    }

    public Dictionary<int, Fashion> Fashions
    {
        get { return m_fashions; }
    }

    /// <summary>
    /// The entry of this id; an id the player's lines don't hold gives a not owned entry of it.
    /// </summary>
    public Fashion GetFashionDataByID(int id)
    {
        Fashion fashion;
        if (m_fashions.TryGetValue(id, out fashion))
            return fashion;
        return new Fashion(id, 0, 0, NOT_OWNED);
    }

    /// <summary>
    /// A server result for a fashion: the entry of oldID becomes newID (a star up; the same id
    /// otherwise) with the state, wear flag and expiry sent. Wearing takes the worn flag off the
    /// other fashion of the same part.
    /// </summary>
    public void UpdateFashionDic(int oldID, int newID, int state, int wear, int expireTime)
    {
        m_fashions.Remove(oldID);
        Fashion fashion = new Fashion(newID, state, wear, expireTime);
        if (fashion.Is_Wear && fashion.freestyleDef != null)
        {
            foreach (Fashion other in m_fashions.Values)
            {
                if (other.freestyleDef != null && other.freestyleDef.m_part_type == fashion.freestyleDef.m_part_type)
                    other.Is_Wear = false;
            }
        }
        m_fashions[newID] = fashion;
    }

    /// <summary>
    /// The worn fashion that wearing this one takes off (the one of the same part), 0 for none.
    /// </summary>
    public int GetChangeWearOldID(int newID)
    {
        FreestyleDef def = SingleInstance<FreestyleDefManager>.Instance.GetDataByID(newID);
        if (def == null)
            return 0;
        foreach (Fashion fashion in m_fashions.Values)
        {
            if (fashion.Is_Wear && fashion.fashionID != newID && fashion.freestyleDef != null && fashion.freestyleDef.m_part_type == def.m_part_type)
                return fashion.fashionID;
        }
        return 0;
    }

    /// <summary>
    /// A fashion's power for the player's career: the sum of its attributes, of the attacks only
    /// the career's own.
    /// </summary>
    public int GetFightValue(FreestyleDef def)
    {
        if (def == null)
            return 0;
        int attack;
        switch (SingleInstance<GameGlobalData>.instance.playerData.m_info.m_career)
        {
            case 1: attack = def.m_atk_min + def.m_atk_max; break;
            case 2: attack = def.m_magic_min + def.m_magic_max; break;
            case 3: attack = def.m_dow_min + def.m_dow_max; break;
            default: attack = 0; break;
        }
        return attack + def.m_hp + def.m_def + def.m_magic_def + def.m_hit + def.m_miss + def.m_crit + def.m_crit_dodge
            + def.m_crit_damage + def.m_aspeed + def.m_speed + def.m_rebound_damage + def.m_suck_blood;
    }
}
