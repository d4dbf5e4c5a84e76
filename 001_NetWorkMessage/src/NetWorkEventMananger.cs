using UnityCommon;

/// <summary>
/// Network events: connections made, failed or lost, and the map change answer.
/// </summary>
public class NetWorkEventMananger : EventControler<NetWorkEventEnum>
{
}
