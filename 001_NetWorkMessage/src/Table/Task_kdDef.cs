/// <summary>
/// A row of the Task_kd table (Resources/Table/Task_kdDef.json).
/// </summary>
public class Task_kdDef
{
    public int m_id;
    public int m_name;
    public int m_button;
    public int m_openType;
    public int m_activityID;
    public string m_ui_path_name;
    public string m_command;
    public string m_scene_info;
}
