/// <summary>
/// Event hub of the VIP and recharge window (VIPBroadcast: page shown, lists, selection, claims,
/// payment route).
/// </summary>
public class UIVipPrepaidBroadcastEvent : UnityCommon.EventControler<VIPBroadcast>
{
}
