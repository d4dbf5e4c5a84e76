/*
 * Groups shop entries by their item type into lists built from a server message. It also keeps two
 * nine-slot arrays, one of world purchase limits and one of server-wide bought counts, which are
 * set by index.
 */
using System.Collections.Generic;
using SingleInstance;

public class MallManager : SingleInstance<MallManager>
{
    private Dictionary<int, List<MallData>> m_dic;
    public int[] m_mallTotals;//世界限购的总数[0]传奇-[8]仙品
    public int[] m_boughtCount;//已被全服购买的数量
    public int m_time;

    public bool b_openMall;

    public MallManager()
    {
        m_mallTotals = new int[9];
        m_boughtCount = new int[9];
    }

    public void Init(ProtoNetWorkMessage.gs2c_get_shop_items items)
    {
        // Each Init call replaces the whole grouping. The dictionary is null until the first Init,
        // so GetMallItem used before that throws.
        m_dic = new Dictionary<int, List<MallData>>();
        foreach (var item in items.shop_items)
        {
            int type = item.item_type;
            MallData itemData = new MallData();
            itemData.Init(item);
            if (m_dic.ContainsKey(type))
            {
                m_dic[type].Add(itemData);
            }
            else
            {
                List<MallData> r = new List<MallData>();
                r.Add(itemData);
                m_dic.Add(type, r);
            }
        }
    }

    public List<MallData> GetMallItem(int type)
    {
        if (m_dic.ContainsKey(type))
        {
			// Returns a new list, so adding to or removing from it leaves the stored group
			// unchanged. An unknown type returns null, not an empty list.
			return new List<MallData>(m_dic[type]);
        }
        return null;
    }

    public void SetWorldLimitChange(int index,int limit)
    {
        // The index must be between 0 and 8, or the array access throws.
        m_mallTotals[index] = limit;
    }

    public void SetBoughtNumberChange(int index, int number)
    {
        m_boughtCount[index] = number;
    }
}
