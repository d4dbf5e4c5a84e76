/*
 * Fills the shop grid. On the buy page (m_CurrentType 1) it uses the merchant list; otherwise it
 * uses the bag's items of the filter type. A page change resets the filter to all items and a
 * filter pick sets it, and both rebuild the list through Refresh.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The shop's item list: the merchant's goods on the buy page (UIShopData.m_ShopList), the bag's
/// items on the dismantle and sell pages, narrowed to the kind chosen in the filter.
/// </summary>
public class ShopItemList : MonoBehaviour
{
    [SerializeField]
    private UIGrid m_grid;
    [SerializeField]
    private List<ShopItemPre> m_items;

    void Awake()
    {
        UIEventManager.instance.AddEvent<byte>(UIEventEnum.ShopItemChange, ShowPage);
        UIEventManager.instance.AddEvent<ITEM_TYPE>(UIEventEnum.ShopFlite, Filter);
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<byte>(UIEventEnum.ShopItemChange, ShowPage);
        UIEventManager.instance.RemoveEvent<ITEM_TYPE>(UIEventEnum.ShopFlite, Filter);
    }

    void ShowPage(byte type)
    {
        UIShopData.m_CurrentItemType = ITEM_TYPE.ALL_ITEM;
        Refresh();
    }

    void Filter(ITEM_TYPE type)
    {
        UIShopData.m_CurrentItemType = type;
        Refresh();
    }

    void Refresh()
    {
        int count;
        if (UIShopData.m_CurrentType == 1)
        {
            count = UIShopData.m_ShopList.Count;
            // Constitute gets m_items by ref together with the count, and the loop below then
            // indexes m_items up to count - 1.
            Helpers.Constitute(ref m_items, count, m_grid);
            for (int i = 0; i < count; i++)
                m_items[i].SetData(UIShopData.m_ShopList[i]);
        }
        else
        {
            List<Item> bag = new List<Item>();
            ItemManager items = Helpers.playerData.m_items;
            for (int i = 0; i < items.ItemCount; i++)
            {
                Item item = items.GetDicItem(i);
                // ALL_ITEM lets every bag item through, and any other type lets only items of that
                // type through.
                if (UIShopData.m_CurrentItemType == ITEM_TYPE.ALL_ITEM || item.GetItemType == UIShopData.m_CurrentItemType)
                    bag.Add(item);
            }
            count = bag.Count;
            Helpers.Constitute(ref m_items, count, m_grid);
            for (int i = 0; i < count; i++)
                m_items[i].SetData(bag[i]);
        }
        // Entries past count stay in the list but are hidden, so a shorter page leaves no old
        // items showing.
        for (int i = 0; i < m_items.Count; i++)
            m_items[i].gameObject.SetActive(i < count);
        m_grid.Reposition();
    }
}
