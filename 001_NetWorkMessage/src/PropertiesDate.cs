/// <summary>
/// Holds a property name code and a signed change, read-only after construction. The arrow sprite
/// is chosen there: zero or less takes "icon_jiang", and positive takes "icon_sheng".
/// </summary>
public class PropertiesDate
{

    private string m_nameStr;

    private int m_num;

    private string m_sprName;

    public PropertiesDate(string name, int num)
    {
        this.m_nameStr = name;
        this.m_num = num;
        this.m_sprName = num <= 0 ? "icon_jiang" : "icon_sheng";
    }
    
    public string nameStr
    {
        get
        {
            return m_nameStr;
        }
    }
    
    public int num
    {
        get
        {
            return m_num;
        }
    }    
    
    public string sprName
    {
        get
        {
            return m_sprName;
        }
    }
}
