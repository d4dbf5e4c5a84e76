/// <summary>
/// A row of the LeagueBuilding table (Resources/Table/LeagueBuildingDef.json).
/// One row per building kind (m_type) and level.
/// </summary>
public class LeagueBuildingDef
{
    public int m_id;
    public int m_up_needs;
    public int m_type;
    public int m_level;
}
