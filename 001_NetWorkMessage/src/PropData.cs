/// <summary>
/// An item and a count given or asked for (a reward, a cost, a material): its table row, count and
/// binding.
/// </summary>
public class PropData
{
    public ItemDef def;
    public int number;
    public bool bind;

    private Item m_prop;

    public PropData()
    {
    }

    public PropData(int id, int number, bool bind = false)
    {
        Set(id, number, bind);
    }

    public int id
    {
        get { return def != null ? def.m_id : 0; }
    }

    /// <summary>
    /// The same as an item, for the item widgets and tips.
    /// </summary>
    public Item prop
    {
        get
        {
            if (m_prop == null && def != null)
            {
                m_prop = new Item(def.m_id, number);
                m_prop.Bind = bind ? 1 : 0;
            }
            return m_prop;
        }
    }

    public void Set(int id, int number, bool bind)
    {
        def = SingleInstance<ItemDefManager>.instance.GetDataByID(id);
        this.number = number;
        this.bind = bind;
        m_prop = null;
    }
}
