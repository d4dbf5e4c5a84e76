/// <summary>
/// A row of the Equipment table (Resources/Table/EquipmentDef.json).
/// </summary>
public class EquipmentDef
{
    public int m_id;
    public int m_max_hole;
}
