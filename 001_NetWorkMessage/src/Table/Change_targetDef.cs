/// <summary>
/// A row of the Change_target table (Resources/Table/Change_targetDef.json).
/// </summary>
public class Change_targetDef
{
    public int m_id;
    public string m_targetid;
    public int m_target_area;
    public int m_role_area;
}
