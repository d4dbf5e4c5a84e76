/// <summary>
/// A row of the Daily table (Resources/Table/DailyDef.json): a daily goal, how often it counts
/// (m_goal_cnt) and the activeness it gives; m_openType 1 opens the window m_uiName with
/// m_command, 2 sends the player to m_mapID at (m_posX, m_posY); m_taskID the task that unlocks it.
/// </summary>
public class DailyDef
{
    public int m_id;
    public int m_name;
    public int m_liveness;
    public int m_goal_cnt;
    public string m_head;
    public int m_taskID;
    public int m_openType;
    public string m_uiName;
    public string m_command;
    public int m_mapID;
    public float m_posX;
    public float m_posY;
}
