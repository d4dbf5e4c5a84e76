/// <summary>
/// A tier of the exchange activity: param1 is the item it takes and param2 how many; the owned
/// count follows the bag, and the tier can be taken once enough are owned.
/// </summary>
public class ExchangePrizeData : PrizeData
{
    private int m_number;

    public ExchangePrizeData(ActivityPrizeDef def) : base(def)
    {
    }

    public int number
    {
        get { return m_number; }
    }

    public bool isCanGet
    {
        get { return m_number >= m_param2; }
    }

    /// <summary>
    /// Stores the owned count of the tier's item; false when the item is another one or the count
    /// did not change.
    /// </summary>
    public bool UpdateNumber(int itemId, int number)
    {
        if (itemId != m_param1 || number == m_number)
        {
            return false;
        }
        m_number = number;
        return true;
    }
}
