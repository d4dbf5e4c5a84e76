/*
 * OnShow walks GuildInfo.instance.m_copyInfo, reusing rows from m_rows and cloning m_item only
 * when the pool runs out. Rows are never destroyed; surplus rows are only hidden.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Guild copy tab of the joined-guild panel: one row per guild copy level, marked open (1) or
/// done (2) from GuildInfo.m_copyInfo.
/// </summary>
public class UICopyFace : MonoBehaviour
{
    [SerializeField]
    UIGrid m_grid;
    [SerializeField]
    GameObject m_item;

    List<GameObject> m_rows = new List<GameObject>();

    public void OnShow()
    {
        gameObject.SetActive(true);
        int i = 0;
        foreach (KeyValuePair<int, int> copy in GuildInfo.instance.m_copyInfo)
        {
            // i reaches m_rows.Count only when every pooled row is used, so the new clone lands at
            // index i.
            if (i == m_rows.Count)
            {
                m_rows.Add(NGUITools.AddChild(m_grid.gameObject, m_item));
                m_rows[i].name = m_item.name + i;
            }
            Transform row = m_rows[i++].transform;
            row.gameObject.SetActive(true);
            row.FindChild("Level").GetComponent<UILabel>().text = copy.Key.ToString();
            // Any value other than 1 or 2 hides both marks.
            row.FindChild("Open").gameObject.SetActive(copy.Value == 1);
            row.FindChild("Done").gameObject.SetActive(copy.Value == 2);
        }
        for (; i < m_rows.Count; i++)
        {
            m_rows[i].SetActive(false);
        }
        m_grid.repositionNow = true;
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
    }
}
