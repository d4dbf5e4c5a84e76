/// <summary>
/// One entry of the fashion list of the character panel: a named set shown for the player's
/// career.
/// </summary>
public class FashionInfo
{
    public enum FashionType
    {
        Equipment = 1,
        Wing = 2,
    }

    public string name;
    public FashionType type;

    public FashionInfo(string name, FashionType type)
    {
        this.name = name;
        this.type = type;
    }
}
