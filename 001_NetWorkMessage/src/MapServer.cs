using SingleInstance;

/// <summary>
/// The game (map) server connection: GameServiceConnection opens it with the address the login
/// server gave; once it is up the queued game server action (the game login) runs.
/// </summary>
public class MapServer : Server.ServerConnection<MapServer>
{
    /// <summary>
    /// What the server sends while a map's scene loads waits for the scene: the units it shows
    /// belong to the new map, whose entering would drop them.
    /// </summary>
    protected override bool Holding
    {
        get { return SceneHelper.s_loading; }
    }

    protected override void OnConnected()
    {
        SingleInstance<NetWorkEventMananger>.instance.OnEvent(NetWorkEventEnum.MapServerConnection_Succeed);
        SingleInstance<ActionList>.instance.ExeGameServer();
    }

    protected override void OnConnectFailed()
    {
        SingleInstance<NetWorkEventMananger>.instance.OnEvent(NetWorkEventEnum.MapServerConnection_Failed);
        NetworkHelper.CloseHoldOn();
        NetworkHelper.OpenCommonHint(Helpers.Language(NetworkHelper.NoConnectionText), true);
    }

    /// <summary>
    /// Losing the game server ends the session: the hint leads back to the login.
    /// </summary>
    protected override void OnDisconnected()
    {
        SingleInstance<NetWorkEventMananger>.instance.OnEvent(NetWorkEventEnum.DisConnection);
        NetworkHelper.CloseHoldOn();
        NetworkHelper.OpenCommonHint(Helpers.Language(NetworkHelper.NoConnectionText), true);
    }
}
