/// <summary>
/// One unlocked skill of the guild's personal bonus building, by its id.
/// </summary>
public class PerBonusData
{
    public int id;

    public PerBonusData(int mid)
    {
        id = mid;
    }
}
