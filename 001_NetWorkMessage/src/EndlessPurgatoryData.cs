using System.Collections.Generic;

/// <summary>
/// One floor of the endless purgatory, read from its Copy_info row: the floor's boss is the first
/// monster of m_boss_id, its rewards those of the player's career.
/// </summary>
public class EndlessPurgatoryData
{
    public int purgatoryLayer;
    public Copy_infoDef copy;
    public string bossName = string.Empty;
    public int bossLevel;
    public int fighting;
    /// <summary> Portrait: the boss's head sprite. </summary>
    public string sprite = string.Empty;
    public List<PropData> prop = new List<PropData>();

    public EndlessPurgatoryData(int layer, Copy_infoDef def)
    {
        purgatoryLayer = layer;
        copy = def;
        fighting = def.m_fighting;
        bossName = Helpers.Language(def.m_bossName);
        string[] boss = def.m_boss_id.Split(';')[0].Split(',');
        int bossId;
        MonsterPropertyDef monster = int.TryParse(boss[0], out bossId) ? MonsterPropertyDefManager.instance.GetDataByID(bossId) : null;
        if (monster != null)
        {
            bossLevel = monster.m_level;
            sprite = monster.m_head;
        }
        foreach (CopyMapReward reward in new CopyMap(def.m_id, def.m_free_cd, def.m_vip_BuyCount).m_reward)
        {
            prop.Add(new PropData(reward.m_itemID, reward.m_number));
        }
    }
}
