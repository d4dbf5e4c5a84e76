/*
 * Shows one node per boss from WorldBossManager's full list, reusing the node objects and hiding
 * any extras. SeleteOne then runs the first node's own selection handler, and only while that node
 * is active, so an empty list selects nothing.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The list of world bosses (WorldBossManager's): an entry a boss; SeleteOne selects the first.
/// </summary>
public class WorldBossList : MonoBehaviour
{
    [SerializeField]
    private UIGrid m_grid;
    [SerializeField]
    private List<UIWorldBossNode> m_nodes;

    public void Ref()
    {
        List<WorldBossInfo> bosses = WorldBossManager.instance.GetList();
        Helpers.Constitute<UIWorldBossNode>(ref m_nodes, bosses.Count, true);
        for (int i = 0; i < m_nodes.Count; i++)
        {
            if (i < bosses.Count)
            {
                m_nodes[i].gameObject.SetActive(true);
                m_nodes[i].SetInfo(bosses[i]);
            }
            else
            {
                // Nodes past the boss count are hidden, not removed.
                m_nodes[i].gameObject.SetActive(false);
            }
        }
        // The grid re-lays out the changed set of visible nodes.
        m_grid.repositionNow = true;
    }

    public void SeleteOne()
    {
        if (m_nodes.Count > 0 && m_nodes[0].gameObject.activeSelf)
        {
            m_nodes[0].OnSelete(m_nodes[0].gameObject);
        }
    }
}
