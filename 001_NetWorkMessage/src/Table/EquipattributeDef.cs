/// <summary>
/// A row of the Equipattribute table (Resources/Table/EquipattributeDef.json).
/// </summary>
public class EquipattributeDef
{
    public int m_id;
    public string m_rand_attribute;
    public string m_rand_type;
    public int m_finght;
}
