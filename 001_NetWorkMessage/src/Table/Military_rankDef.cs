/// <summary>
/// A row of the Military_rank table (Resources/Table/Military_rankDef.json).
/// </summary>
public class Military_rankDef
{
    public int m_id;
    public int m_name;
    public int m_camp_type;
    public int m_feats_value;
    public string m_add_attribute;
}
