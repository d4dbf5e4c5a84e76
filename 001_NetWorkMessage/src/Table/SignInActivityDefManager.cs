using ProTable;

/// <summary>
/// The SignInActivity table, rows keyed by m_id.
/// </summary>
public class SignInActivityDefManager : DefManager<SignInActivityDefManager, SignInActivityDef>
{
    public SignInActivityDefManager() : base("SignInActivityDef", def => def.m_id) { }
}
