using ProTable;

/// <summary>
/// The Equipment table, rows keyed by m_id.
/// </summary>
public class EquipmentDefManager : DefManager<EquipmentDefManager, EquipmentDef>
{
    public EquipmentDefManager() : base("EquipmentDef", def => def.m_id) { }
}
