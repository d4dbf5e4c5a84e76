using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Guild auction tab of the joined-guild panel: the goods of GuildInfo.m_GuildAuctionInfo, a page
/// of m_pageSize rows at a time (name and price).
/// </summary>
public class UIAuctionFace : MonoBehaviour
{
    [SerializeField]
    UIGrid m_grid;
    [SerializeField]
    GameObject m_item;
    [SerializeField]
    int m_pageSize = 6;

    List<GameObject> m_rows = new List<GameObject>();

    public void OnShow()
    {
        gameObject.SetActive(true);
        UpdateData(1);
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows page (1-based) of the guild's auction goods.
    /// </summary>
    public void UpdateData(int page)
    {
        List<Auction_Info> goods = GuildInfo.instance.m_GuildAuctionInfo;
        int start = (Mathf.Max(page, 1) - 1) * m_pageSize;
        int count = Mathf.Clamp(goods.Count - start, 0, m_pageSize);
        while (m_rows.Count < count)
        {
            m_rows.Add(NGUITools.AddChild(m_grid.gameObject, m_item));
            m_rows[m_rows.Count - 1].name = m_item.name + (m_rows.Count - 1);
        }
        for (int i = 0; i < m_rows.Count; i++)
        {
            m_rows[i].SetActive(i < count);
            if (i < count)
            {
                Auction_Info info = goods[start + i];
                m_rows[i].transform.FindChild("Name").GetComponent<UILabel>().text = info.AuctionItem.Name;
                m_rows[i].transform.FindChild("Price").GetComponent<UILabel>().text = info.Price.ToString();
            }
        }
        m_grid.repositionNow = true;
    }
}
