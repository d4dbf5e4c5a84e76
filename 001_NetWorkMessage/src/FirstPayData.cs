/*
 * Builds the list of first-pay prize items for one prize definition and the player's current
 * career, and holds that prize's claim state. The constructor looks the definition up by id and
 * parses its common award string into PropData entries. It then appends the entries from the award
 * string for the player's career, if the career is one of the three handled. The list, id and
 * definition are read back through properties, and prizeState is set from outside.
 */
using System.Collections.Generic;


public class FirstPayData
{
    private  int m_id;
    private  FirstPayPrizeDef m_def;
    private List<PropData> m_props;
    /// <summary>
    /// Not set by the constructor, so it keeps the enum's default value until prizeState is
    /// assigned.
    /// </summary>
    private FistPayPrizeState_Type m_state;

    public FirstPayData(int id)
    {
        // The list is created before the lookup, so props is an empty list rather than null when
        // the definition is missing.
        m_props = new List<PropData>();

        m_def = FirstPayPrizeDefManager.instance.GetDataByID(id);
        // With no definition, m_id stays 0 and props stays empty.
        if (m_def == null)
        {
            return;
        }
        m_id = m_def.m_iD;
        {

            // Entries are separated by ';' and each must have exactly three ','-separated fields;
            // other entries are skipped. Only the first two fields are used. For example,
            // "1001,5,0;1002,1,0" yields PropData(1001,5) and PropData(1002,1). int.Parse throws
            // on a non-numeric field.
            if (!string.IsNullOrEmpty(m_def.m_awardItems))
            {
                string[] awardItems = m_def.m_awardItems.Split(';');
                foreach (string item in awardItems)
                {
                    string[] awards = item.Split(',');
                    if (awards.Length == 3)
                    {
                        PropData prop = new PropData(int.Parse(awards[0]), int.Parse(awards[1]), false);
                        m_props.Add(prop);
                    }
                }
            }
            // The career is read once, at construction. Its items go after the common ones. Any
            // career not listed here gets only the common items.
            switch ((CommonEnum.Career_Type)Helpers.playerData.m_info.m_career)
            {
                case CommonEnum.Career_Type.Warrior:
                    if (!string.IsNullOrEmpty(m_def.m_zhanShiAwardItems))
                    {
                        string[] fushiAwardItems = m_def.m_zhanShiAwardItems.Split(';');
                        foreach (string item in fushiAwardItems)
                        {
                            string[] awards = item.Split(',');
                            if (awards.Length == 3)
                            {
                                PropData prop = new PropData(int.Parse(awards[0]), int.Parse(awards[1]), false);
                                m_props.Add(prop);
                            }
                        }
                    }
                    break;
                case CommonEnum.Career_Type.Master:
                    if (!string.IsNullOrEmpty(m_def.m_faShiAwardItems))
                    {
                        string[] jineiAwardItems = m_def.m_faShiAwardItems.Split(';');
                        foreach (string item in jineiAwardItems)
                        {
                            string[] awards = item.Split(',');
                            if (awards.Length == 3)
                            {
                                PropData prop = new PropData(int.Parse(awards[0]), int.Parse(awards[1]), false);
                                m_props.Add(prop);
                            }
                        }
                    }
                    break;
                case CommonEnum.Career_Type.Taoist:
                    if (!string.IsNullOrEmpty(m_def.m_daoShiAwardItems))
                    {
                        string[] gongjianAwardItems = m_def.m_daoShiAwardItems.Split(';');
                        foreach (string item in gongjianAwardItems)
                        {
                            string[] awards = item.Split(',');
                            if (awards.Length == 3)
                            {
                                PropData prop = new PropData(int.Parse(awards[0]), int.Parse(awards[1]), false);
                                m_props.Add(prop);
                            }
                        }
                    }
                    break;
            }
        }
    }

    public List<PropData> props { get { return this.m_props; } }

    public virtual FistPayPrizeState_Type prizeState
    {
        get { return m_state; }
        set { m_state = value; }
    }
    public int id { get { return m_id; } }
    public FirstPayPrizeDef def { get { return m_def; } }
}
