using System.Collections.Generic;
using ProTable;

/// <summary>
/// The Equip_star table, rows keyed by m_id (long).
/// </summary>
public class Equip_starDefManager : SingleInstance<Equip_starDefManager>
{
    public Dictionary<long, Equip_starDef> data = TableUtil.Load<long, Equip_starDef>("Equip_starDef", def => def.m_id);

    /// <summary>
    /// The row with this id, or null when the table has none.
    /// </summary>
    public Equip_starDef GetDataByID(long id)
    {
        Equip_starDef def;
        data.TryGetValue(id, out def);
        return def;
    }
}
