/// <summary>
/// A row of the SignInActivity table (Resources/Table/SignInActivityDef.json).
/// </summary>
public class SignInActivityDef
{
    public int m_id;
    public string m_awardItems;
    public string m_c_awardItems;
    public int m_vip_double;
}
