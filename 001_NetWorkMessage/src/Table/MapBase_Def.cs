/// <summary>
/// Map constants shared with the server.
/// </summary>
public enum MapBase_Def
{
    /// <summary>
    /// Server map coordinates are map units times this.
    /// </summary>
    POSITION_ACCURACY = 100,
}
