/*
 * Keeps the player's bag items in a dictionary keyed by grid position and the warehouse items in a
 * list. Both are first filled in full from a server message, then changed one item at a time by
 * the add, remove and change calls. Each change raises a UI event so views can refresh. The query
 * methods scan only the bag values and return new lists, counts or single items that match career,
 * quality, type, item ID, bind state or UUID.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityCommon.DebugTools;

//背包数据

public class ItemManager
{
    /// <summary>
    /// The key is the message's index on a full load and the item's PackagePos on a later add, so
    /// the two must agree for lookups to match.
    /// </summary>
    private Dictionary<int, Item> m_items;  //背包中所有物品
    /// <summary>
    /// There is no key here; the remove and change calls find entries by PackagePos with a linear
    /// search.
    /// </summary>
    private List<Item> m_warehouseItems;
  
    private int m_curGridNum;

    public ItemManager()
    {
        m_items = new Dictionary<int, Item>();
        m_warehouseItems = new List<Item>();
      
    }

    public int CurGridNum
    {
        get { return m_curGridNum; }
        set { m_curGridNum = value; }
    }

    public int CurBoxNum { get; set; }

    public List<Item> WarehouseItems
    {
        get { return m_warehouseItems; }
    }

    //物品初始化
    public void PackageListInit(ProtoNetWorkMessage.gs2c_bag_items msg)
    {
        int type = msg.type;
        // Type 1 rebuilds the bag and type 2 rebuilds the warehouse. Any other type changes
        // nothing and raises no event. Dictionary.Add throws if the message repeats an index.
        if (type.Equals(1))//背包
        {
            m_items.Clear();
            for (int i = 0; i < msg.items.Count; i++)
            {
                m_items.Add(msg.items[i].index, new Item(msg.items[i]));
            }
            UIEventManager.instance.OnEvent(UIEventEnum.MainPlayerBagList);
        }
        else if (msg.type.Equals(2))//仓库
        {
            m_warehouseItems.Clear();
            for (int i = 0; i < msg.items.Count; i++)
            {
                m_warehouseItems.Add(new Item(msg.items[i]));
            }
            UIEventManager.instance.OnEvent(UIEventEnum.WHouseBagList);
        }
    }

    //添加
    public void AddItem(Item _item)
    {
        // Once the bag holds MAX_PACKAGE entries, the call returns with no change and no event.
        if (m_items.Count >= Helpers.MAX_PACKAGE)
        {
            return;
        }
        int _key = _item.PackagePos;
        // An item at an occupied position replaces the one already there, and no error is logged.
        if (m_items.ContainsKey(_key))
        {
            m_items[_key] = _item;
        }
        else
        {
            m_items.Add(_key, _item);
        }
        UIEventManager.instance.OnEvent(UIEventEnum.MainPlayerBagAdd, _item);
    }

    //仓库添加
    public void AddWhouseItem(Item _item)
    {
        // Contains uses Item's equality, so an entry already present is neither added again nor
        // announced.
        if (m_warehouseItems.Contains(_item))
        {
            return;
        }
        m_warehouseItems.Add(_item);
        UIEventManager.instance.OnEvent(UIEventEnum.WHouseBagAdd, _item);
    }

    //删除
    public void RemoveItem(int _key)
    {
        // A missing position logs an error and raises no remove event.
        if (!m_items.ContainsKey(_key))
        {
            DebugHelper.LogError(DebugTypeEnum.Common, string.Format("背包中此{0}格子没有物品", _key), true);
            return;
        }
       
        m_items.Remove(_key);
        UIEventManager.instance.OnEvent(UIEventEnum.MainPlayerBagRemove, _key);
    }

    //仓库删除
    public void RemoveWhouseItem(int _key)
    {
        Item item = null;
        // Takes the first warehouse item whose PackagePos matches. If none matches, nothing
        // happens and nothing is logged.
        item = m_warehouseItems.Find(x => x.PackagePos.Equals(_key));
        if (item != null)
        {
            m_warehouseItems.Remove(item);
            UIEventManager.instance.OnEvent(UIEventEnum.WHouseBagRemove, _key);
        }
    }

    //判断是否有这个位置上的物品
    public bool ContainsBoxHaveItem(int _packagePos)
    {
        return m_items.ContainsKey(_packagePos);
    }

    //Get
    public Item GetItem(int _key)
    {
        if (!m_items.ContainsKey(_key))
        {
            DebugHelper.LogError(DebugTypeEnum.Common, string.Format("背包中此{0}格子没有物品", _key), true);
            return null;
        }
        return m_items[_key];
    }

    public Item GetDicItem(int _index)
    {
        // Copies the pairs in the dictionary's enumeration order. The index is a place in that
        // order, not a grid key. Only the upper bound is checked.
        List<KeyValuePair<int, Item>> itemKVP = new List<KeyValuePair<int, Item>>(m_items);
        if(_index >= itemKVP.Count)
        {
            DebugHelper.LogError(DebugTypeEnum.Common, string.Format("背包中此{0}格子没有物品", _index), true);
            return null;
        } 
        return itemKVP[_index].Value;
    }

    //改变一个位置上的一个属性
    public void ChangeItem(int _key, IList<ProtoNetWorkMessage.change_value> _changList)
    {
        Item item = null;
        // GetItem logs an error and returns null when the position is empty, and the method then
        // does nothing.
        item = GetItem(_key);
        Debug.Log("背包物品改变");
        if (item != null)
        {
            for (int i = 0; i < _changList.Count; i++)
            {
                // The count before the change is compared with the new value, so this must run
                // before ItemChangeValue. For example, a count of 3 and a value of 5 posts the
                // quality-coloured name followed by "*2". A value that is not higher posts
                // nothing. One change event is raised per entry.
                if ((int)_changList[i].value - item.number > 0)
                {
                    string tmp = Helpers.instance.GetStringByQuality(item.Name, item.Quality, null);
                    UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.instance.GetLanguageString(950156) + tmp + "*" + ((int)_changList[i].value - item.number));
                }
                item.ItemChangeValue(_changList[i]);
                UIEventManager.instance.OnEvent<Item>(UIEventEnum.MainPlayerBagChange, item);
            }
        }
    }

    //仓库改变物品
    public void ChangePackageItem(int _key, IList<ProtoNetWorkMessage.change_value> _changList)
    {
        Item item = null;
        item = m_warehouseItems.Find(x => x.PackagePos.Equals(_key));
        if (item != null)
        {
            for (int i = 0; i < _changList.Count; i++)
            {
                // One change event is raised for each entry in the list, not once per item.
                item.ItemChangeValue(_changList[i]);
                UIEventManager.instance.OnEvent<Item>(UIEventEnum.WHouseBagChange, item);
            }
        }
    }

    //Count
    public int ItemCount
    {
        get { return m_items.Count; }
    }

    public List<Item> GetPackageCareerItem(int _car)
    {
        List<Item> matchItem = new List<Item>();

        foreach (var item in m_items.Values)
        {
            // An item with career 0 matches any career. Otherwise the career must equal the one
            // asked for, and only equipment is returned.
            int career = item.UseCareer;
            if (!career.Equals(_car))
            {
                if (!item.UseCareer.Equals(0))
                    continue;
            }

            if (item.GetItemType.Equals(ITEM_TYPE.EQUIP_ITEM))
            {
                matchItem.Add(item);
            }
        }
        return matchItem;
    }

    public List<Item> GetPackageQualityItem(CommonEnum.Item_Quality _qua)
    {
        List<Item> matchItem = new List<Item>();

        foreach (var item in m_items.Values)
        {
            if (item.Quality.Equals((int)_qua) && item.GetItemType.Equals(ITEM_TYPE.EQUIP_ITEM))
            {
                matchItem.Add(item);
            }
        }
        return matchItem;

    }

    public List<Item> GetPackageTypeItem(ITEM_TYPE _type)
    {
        List<Item> matchItem = new List<Item>();

        foreach (var item in m_items.Values)
        {
            if (item.GetItemType.Equals(_type))
            {
                matchItem.Add(item);
            }
        }
        return matchItem;
    }

    public List<Item> GetPackageTypeItem(ITEM_TYPE _type, ITEM_DETAIL_TYPE detailType)
    {
        List<Item> matchItem = new List<Item>();

        foreach (var item in m_items.Values)
        {
            if (item.GetItemType.Equals(_type) && item.detailtype == (int)detailType)
            {
                matchItem.Add(item);
            }
        }
        return matchItem;
    }

    public List<Item> GetPackageTypeItem(ITEM_TYPE _type1, ITEM_TYPE _type2)
    {
        List<Item> matchItem = new List<Item>();

        foreach (var item in m_items.Values)
        {
            // Returns the items whose type is neither of the two given types. This is the opposite
            // of the single-type overload, which keeps matches.
            if (!item.GetItemType.Equals(_type1) && !item.GetItemType.Equals(_type2))
            {
                matchItem.Add(item);
            }
        }
        return matchItem;
    }

    //背包快捷使用物品(1可以，0不可以)
    public List<Item> GetPackageQuickItem()
    {
        List<Item> matchItem = new List<Item>();

        foreach (var item in m_items.Values)
        {
            if (item.CanQuickUse.Equals(1))
            {
                matchItem.Add(item);
            }
        }
        return matchItem;
    }

    //相同ID
    public List<Item> GetPackageIDItem(int _itemId)
    {
        List<Item> matchItem = new List<Item>();
        foreach (var item in m_items.Values)
        {
            if (item.ItemID.Equals(_itemId))
            {
                matchItem.Add(item);
            }
        }
        return matchItem;
    }

    //相同数量
    public int GetPackageIDItemNum(int _itemId)
    {
        int num = 0;
        foreach (var item in m_items.Values)
        {
            if (item.ItemID.Equals(_itemId))
            {
                // Adds up the stack counts of every slot holding this item ID.
                num += item.number;
            }
        }
        return num;
    }
    //特殊数量----Bind
    public int GetPackageIDItemNum(int _itemId, int _Bind)
    {
        int num = 0;
        foreach (var item in m_items.Values)
        {
            if (item.ItemID.Equals(_itemId))
            {
                if (item.Bind.Equals(_Bind))
                {
                    num += item.number;
                }
            }
        }
        return num;
    }

    //通过UUID
    public Item GetPackageItemByID(long _uuID)
    {
        Item rItem = null;
        foreach (var item in m_items.Values)
        {
            // The loop does not stop at a match, so when several match, the last one in
            // enumeration order is returned.
            if (item.ID.Equals(_uuID))
            {
                rItem = item;
            }
        }
        return rItem;
    }


    public Item GetPackageItemByConID(int _id)
    {
        Item rItem = null;
        foreach (var item in m_items.Values)
        {
            // This is the same as the UUID search: the last bag item with this definition ID wins,
            // or null if none has it.
            if (item.ItemID.Equals(_id))
            {
                rItem = item;
            }
        }
        return rItem;
    }

    //排序
    void Sort()
    {
        // Only raises the full-list event; nothing is reordered here.
        UIEventManager.instance.OnEvent(UIEventEnum.MainPlayerBagList);
    }

    //背包数据排序
    private int ComperPackegPos(Item t0, Item t1)
    {
        // Orders by ItemID, then number, Bind and Quality, each descending, then item type
        // ascending, and returns 0 when all are equal. For example, IDs 5 and 3 give
        // 3.CompareTo(5) < 0, so 5 sorts first.
        if (t0.ItemID != t1.ItemID)
        {
            return t1.ItemID.CompareTo(t0.ItemID);
        }
        else
        {
            if (t0.number != t1.number)
            {
                return t1.number.CompareTo(t0.number);
            }
            else
            {
                if (t0.Bind != t1.Bind)
                {
                    return t1.Bind.CompareTo(t0.Bind);
                }
                else
                {
                    if (t0.Quality != t1.Quality)
                    {
                        return t1.Quality.CompareTo(t0.Quality);
                    }
                    else
                    {
                        if (t0.GetItemType != t1.GetItemType)
                        {
                            return t0.GetItemType.CompareTo(t1.GetItemType);
                        }
                    }
                }
            }
        }
        return 0;
    }

}
