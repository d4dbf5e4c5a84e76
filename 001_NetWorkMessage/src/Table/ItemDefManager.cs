using ProTable;

/// <summary>
/// The Item table, rows keyed by m_id.
/// </summary>
public class ItemDefManager : DefManager<ItemDefManager, ItemDef>
{
    public ItemDefManager() : base("ItemDef", def => def.m_id) { }
}

namespace SingleInstance
{
    /// <summary>
    /// The name some callers give the item table: the same class and instance.
    /// </summary>
    public class ItemDefManager : global::ItemDefManager { }
}
