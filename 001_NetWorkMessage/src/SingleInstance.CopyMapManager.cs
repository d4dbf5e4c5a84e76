namespace SingleInstance
{
    /// <summary>
    /// The name SingleInstance.CopyMapManager: the game's one copy map manager (copyData.cs).
    /// </summary>
    public class CopyMapManager : global::CopyMapManager { }
}
