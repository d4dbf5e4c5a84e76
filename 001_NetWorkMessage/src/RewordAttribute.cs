using System.Collections.Generic;
using ProtoNetWorkMessage;

/// <summary>
/// What opening a box gave (gs2c_get_box_items): the box, the items it cost and the three lists of
/// items it gave.
/// </summary>
public class RewordAttribute
{
    public int m_boxID;
    public List<Item> m_costItems;
    public List<Item> m_openItems;
    public List<Item> m_openItems1;
    public List<Item> m_openItems2;

    public RewordAttribute(int boxID, IList<item_data> costItems, IList<item_data> openItems, IList<item_data> openItems1, IList<item_data> openItems2)
    {
        m_boxID = boxID;
        m_costItems = ToItems(costItems);
        m_openItems = ToItems(openItems);
        m_openItems1 = ToItems(openItems1);
        m_openItems2 = ToItems(openItems2);
    }

    /// <summary>
    /// Every item given, the three lists in order.
    /// </summary>
    public List<Item> AllOpenItems
    {
        get
        {
            List<Item> all = new List<Item>(m_openItems);
            all.AddRange(m_openItems1);
            all.AddRange(m_openItems2);
            return all;
        }
    }

    private static List<Item> ToItems(IList<item_data> list)
    {
        List<Item> items = new List<Item>();
        foreach (item_data data in list)
            items.Add(new Item(data.item_data_id, data.num));
        return items;
    }
}
