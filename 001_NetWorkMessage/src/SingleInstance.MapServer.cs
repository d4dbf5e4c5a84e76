namespace SingleInstance
{
    /// <summary>
    /// The name SingleInstance.MapServer: the game's one map server connection.
    /// </summary>
    public class MapServer : global::MapServer { }
}
