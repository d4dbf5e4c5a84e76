/// <summary>
/// A row of the Title table (Resources/Table/TitleDef.json).
/// </summary>
public class TitleDef
{
    public int m_id;
    public int m_name;
    public string m_icon;
    public string m_icon_label;
}
