using SingleInstance;

/// <summary>
/// The login server connection: LoginServiceConnection opens it with the address of the settings
/// file; once it is up the queued login server action runs.
/// </summary>
public class GlobalServer : Server.ServerConnection<GlobalServer>
{
    protected override void OnConnected()
    {
        SingleInstance<NetWorkEventMananger>.instance.OnEvent(NetWorkEventEnum.GlobalServerConnection_Succeed);
        SingleInstance<ActionList>.instance.ExeLoginServer();
    }

    protected override void OnConnectFailed()
    {
        SingleInstance<NetWorkEventMananger>.instance.OnEvent(NetWorkEventEnum.GlobalServerConnection_Failed);
        NetworkHelper.CloseHoldOn();
        NetworkHelper.OpenCommonHint(Helpers.Language(NetworkHelper.NoConnectionText), true);
    }

    /// <summary>
    /// The login server may close once the game server has taken over; only the event is raised.
    /// </summary>
    protected override void OnDisconnected()
    {
        SingleInstance<NetWorkEventMananger>.instance.OnEvent(NetWorkEventEnum.DisConnection);
    }
}
