using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Left side of the world-boss window: one node per level range ("min,max" of m_showlevle) of the
/// open tab's bosses. Choosing a node shows that range's bosses on the right (ShowRarePanel or
/// ShowElitesPanel with the range's lowest level); the boss tab has no nodes.
/// </summary>
public class UIboosLeftPanel : MonoBehaviour
{
    private const int RareType = 1;
    private const int ElitesType = 2;

    /// <summary> Template node: a label child and a "Select" child shown while chosen. </summary>
    [SerializeField]
    private GameObject m_node;
    [SerializeField]
    private UIGrid m_grid;

    private List<GameObject> m_nodes = new List<GameObject>();
    private List<int[]> m_ranges = new List<int[]>();
    private int m_type;

    public void ShowRareNode()
    {
        Build(RareType, SingleInstance.SingleInstance<WorldBossManager>.instance.GetRareList());
    }

    public void ShowElitesNode()
    {
        Build(ElitesType, SingleInstance.SingleInstance<WorldBossManager>.instance.GetElitesList());
    }

    public void ShowBoos()
    {
        Build(0, new List<WorldBossInfo>());
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ShowBoosPanel);
    }

    /// <summary> Chooses the range holding the player's level, else the first one. </summary>
    public void ShowDefault()
    {
        int index = m_ranges.FindIndex(r => Helpers.level >= r[0] && Helpers.level <= r[1]);
        Select(index < 0 ? 0 : index);
    }

    /// <summary> Fresh boss data: the open tab shows the given level again. </summary>
    public void RefData(int type, int level)
    {
        if (type == m_type)
        {
            int index = m_ranges.FindIndex(r => level >= r[0] && level <= r[1]);
            if (index >= 0)
            {
                Select(index);
            }
        }
    }

    private void Build(int type, List<WorldBossInfo> bosses)
    {
        m_type = type;
        m_ranges.Clear();
        foreach (WorldBossInfo info in bosses)
        {
            string[] range = info.m_def.m_showlevle.Split(',');
            int[] values = new int[] { int.Parse(range[0]), int.Parse(range[1]) };
            if (!m_ranges.Exists(r => r[0] == values[0] && r[1] == values[1]))
            {
                m_ranges.Add(values);
            }
        }
        m_ranges.Sort((a, b) => a[0].CompareTo(b[0]));

        while (m_nodes.Count < m_ranges.Count)
        {
            GameObject node = NGUITools.AddChild(m_grid.gameObject, m_node);
            int index = m_nodes.Count;
            UIEventListener.Get(node).onClick = go => Select(index);
            m_nodes.Add(node);
        }
        for (int i = 0; i < m_nodes.Count; i++)
        {
            m_nodes[i].SetActive(i < m_ranges.Count);
            if (i < m_ranges.Count)
            {
                m_nodes[i].GetComponentInChildren<UILabel>().text = m_ranges[i][0] + "-" + m_ranges[i][1] + Helpers.Language(950065);
                m_nodes[i].transform.Find("Select").gameObject.SetActive(false);
            }
        }
        m_node.SetActive(false);
        m_grid.Reposition();
        if (m_ranges.Count > 0)
        {
            Select(0);
        }
    }

    private void Select(int index)
    {
        if (index >= m_ranges.Count)
        {
            return;
        }
        for (int i = 0; i < m_ranges.Count; i++)
        {
            m_nodes[i].transform.Find("Select").gameObject.SetActive(i == index);
        }
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int>(m_type == RareType ? UIEventEnum.ShowRarePanel : UIEventEnum.ShowElitesPanel, m_ranges[index][0]);
    }
}
