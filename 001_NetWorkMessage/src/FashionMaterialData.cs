using System.Collections.Generic;
using ProtoNetWorkMessage;

/// <summary>
/// The fashion material store (store 7 of the bag messages): the materials fashions are unlocked
/// and starred with, by store slot.
/// </summary>
public class FashionMaterialData : SingleInstance<FashionMaterialData>
{
    private Dictionary<int, Item> m_items;

    public FashionMaterialData()
    {
        Init();
    }

    /// <summary>
    /// Makes the store ready for a new list.
    /// </summary>
    public void Init()
    {
        if (m_items == null)
            m_items = new Dictionary<int, Item>();
    }

    public void ClearData()
    {
        if (m_items != null)
            m_items.Clear();
    }

    /// <summary>
    /// A full list of the store.
    /// </summary>
    public void PackageListInit(gs2c_bag_items msg)
    {
        foreach (item_info info in msg.items)
            m_items[info.index] = new Item(info);
    }

    public void AddItem(Item item)
    {
        m_items[item.PackagePos] = item;
    }

    public void RemoveItem(int index)
    {
        m_items.Remove(index);
    }

    /// <summary>
    /// gs2c_item_change for a slot: each value is the slot's new count.
    /// </summary>
    public void UpdataItem(int index, IList<change_value> changes)
    {
        Item item;
        if (!m_items.TryGetValue(index, out item))
            return;
        foreach (change_value change in changes)
            item.ItemChangeValue(change);
    }

    /// <summary>
    /// The material of this item id the store holds, null when it holds none.
    /// </summary>
    public Item GetItemByID(int itemID)
    {
        foreach (Item item in m_items.Values)
        {
            if (item.ItemID == itemID)
                return item;
        }
        return null;
    }
}
