/// <summary>
/// Event hub of the settings screens (SettingBroadcast: sell/decompose choices, medicine...).
/// </summary>
public class UISystemSettingBroadcastEvent : UnityCommon.EventControler<SettingBroadcast>
{
}
