/// <summary>
/// The camps a player can choose, numbered as Camp_Type: NONE asks the server for a random one.
/// </summary>
public enum CampDef
{
    NONE = 0,
    WEI = 1,
    SHU = 2,
}
