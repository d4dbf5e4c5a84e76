/// <summary>
/// Event hub of the login screens (LoginBroadcast: server list, role choice and creation).
/// </summary>
public class UILoginBroadcastEvent : UnityCommon.EventControler<LoginBroadcast>
{
}
