using System.Collections.Generic;
using UnityEngine;
using SingleInstance;

/// <summary>
/// The dropped items in view by server id, each with its object in the scene. The main character
/// picks up the drops it reaches.
/// </summary>
public class DropItemManager : SingleInstance<DropItemManager>
{
    public Dictionary<long, DropItems.DropItem> Dic = new Dictionary<long, DropItems.DropItem>();

    Dictionary<long, DropItems> m_views = new Dictionary<long, DropItems>();

    public void Add(long id, Vector3 pos, int itemDataID, long ownerID)
    {
        Del(id);
        DropItems.DropItem item = new DropItems.DropItem();
        item.ID = id;
        item.Pos = pos;
        item.OwnerID = ownerID;
        item.itemDef = SingleInstance<ItemDefManager>.instance.GetDataByID(itemDataID);
        Dic.Add(id, item);

        string name = item.itemDef == null ? itemDataID.ToString() : Helpers.Language(item.itemDef.m_item_name);
        DropItems view = new GameObject(name).AddComponent<DropItems>();
        view.m_item = item;
        view.transform.position = pos;
        m_views.Add(id, view);
    }

    public void Del(long id)
    {
        Dic.Remove(id);
        DropItems view;
        if (m_views.TryGetValue(id, out view))
        {
            m_views.Remove(id);
            if (view != null)
            {
                Object.Destroy(view.gameObject);
            }
        }
    }

    /// <summary>
    /// Forgets every drop; their objects went with the scene.
    /// </summary>
    public void Clear()
    {
        Dic.Clear();
        m_views.Clear();
    }

    /// <summary>
    /// Picks up the drops within distance of pos.
    /// </summary>
    public void Reach(Vector3 pos, float distance)
    {
        foreach (DropItems.DropItem item in Dic.Values)
        {
            if (!item.IsSend && Vector3.Distance(pos, item.Pos) <= distance)
            {
                item.Pick();
            }
        }
    }
}
