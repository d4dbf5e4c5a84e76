/// <summary>
/// An offer of a seven-days day's shop tab; surplus is how many can still be bought.
/// </summary>
public class SevenactiveShopData
{
    public int surplus;
}
