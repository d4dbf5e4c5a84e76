/// <summary>
/// An item and a count given or asked for (a reward, a cost, a material): its table row, count and
/// binding.
/// </summary>
public class PropData
{
    public ItemDef def;
    public int number;
    public bool bind;
    /// <summary>
    /// The worn equipment shown, when the data stands for one (forge panels); else null.
    /// </summary>
    public EquipMent equip;

    private Item m_prop;

    public PropData()
    {
    }

    public PropData(int id, int number, bool bind = false)
    {
        Set(id, number, bind);
    }

    /// <summary>
    /// A worn piece of equipment: its own item (with its strengthening) is shown.
    /// </summary>
    public PropData(EquipMent equip, int number, bool bind = false)
    {
        Set(equip.m_Item.ItemID, number, bind);
        this.equip = equip;
        m_prop = equip.m_Item;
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

    /// <summary>
    /// A new count for the same item (the item shown follows it).
    /// </summary>
    public void UpdateNumber(int number)
    {
        this.number = number;
        if (equip == null)
        {
            m_prop = null;
        }
    }

    public void Set(int id, int number, bool bind)
    {
        def = SingleInstance<ItemDefManager>.instance.GetDataByID(id);
        this.number = number;
        this.bind = bind;
        equip = null;
        m_prop = null;
    }
}
