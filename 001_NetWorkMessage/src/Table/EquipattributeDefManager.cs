using ProTable;

/// <summary>
/// The Equipattribute table, rows keyed by m_id.
/// </summary>
public class EquipattributeDefManager : DefManager<EquipattributeDefManager, EquipattributeDef>
{
    public EquipattributeDefManager() : base("EquipattributeDef", def => def.m_id) { }
}
