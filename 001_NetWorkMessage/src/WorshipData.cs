/// <summary>
/// A worship kind (flower, rotten egg, coin, gold) and how often the player may still use it
/// today.
/// </summary>
public class WorshipData
{
    private Worship_Type m_type;
    private int m_surplus;

    public WorshipData(Worship_Type type)
    {
        m_type = type;
    }

    public Worship_Type type
    {
        get { return m_type; }
    }

    public int surplus
    {
        get { return m_surplus; }
    }

    public void SetSurplus(int surplus)
    {
        m_surplus = surplus;
    }
}
