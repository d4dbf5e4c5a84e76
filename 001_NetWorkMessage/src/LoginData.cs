/// <summary>
/// The account of this session: what was typed or registered, and whether the login server
/// allows guest login.
/// </summary>
public class LoginData : SingleInstance<LoginData>
{
    public string account = string.Empty;
    public string password = string.Empty;
    public string m_registerAccount = string.Empty;
    public string m_registerPassword = string.Empty;
    public bool tourist;
}
