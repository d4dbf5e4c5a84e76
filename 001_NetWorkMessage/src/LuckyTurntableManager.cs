using System.Collections.Generic;

/// <summary>
/// The lucky turntable's depot (store 4 of the bag messages): the prizes won and not yet taken,
/// by depot slot.
/// </summary>
public class LuckyTurntableManager : SingleInstance<LuckyTurntableManager>
{
    private Dictionary<int, Item> m_depot = new Dictionary<int, Item>();

    public Dictionary<int, Item> Depot
    {
        get { return m_depot; }
    }

    /// <summary>
    /// A prize arrived in a slot; an item already there is replaced.
    /// </summary>
    public void AddToDepot(int itemID, int count, bool bind, int index)
    {
        Item item = new Item(itemID, count);
        item.Bind = bind ? 1 : 0;
        item.PackagePos = index;
        m_depot[index] = item;
    }

    /// <summary>
    /// The slot's count changed to value; an empty slot is left alone.
    /// </summary>
    public void ChangeDepot(int index, int value)
    {
        Item item;
        if (m_depot.TryGetValue(index, out item))
        {
            ProtoNetWorkMessage.change_value change = new ProtoNetWorkMessage.change_value();
            change.value = value;
            item.ItemChangeValue(change);
        }
    }

    public void RemoveFromDepot(int index)
    {
        m_depot.Remove(index);
    }
}
