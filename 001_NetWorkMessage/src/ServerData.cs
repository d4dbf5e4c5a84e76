using ProtoNetWorkMessage;

/// <summary>
/// One game server of the login server's list.
/// </summary>
public class ServerData
{
    public int id;
    /// <summary>
    /// "code,name" or "code;name", or the plain name.
    /// </summary>
    public string name;
    /// <summary>
    /// 0 standard, 1 recommended, 10 busy, 100 maintenance, 1000 new.
    /// </summary>
    public int state;
    /// <summary>
    /// Level of the account's character there, 0 with none.
    /// </summary>
    public int level;
    public bool isRecommend;

    public ServerData(gameserverinfo info)
    {
        id = info.id;
        name = info.name;
        state = info.state;
        level = info.level;
    }
}
