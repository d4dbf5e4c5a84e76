using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The list of the skill screen: one UISkillNode a skill, made from the template in the grid; the
/// node at the chosen 1-based row is selected.
/// </summary>
public class UISkillList : MonoBehaviour
{
    [SerializeField]
    private UIGrid m_grid;

    [SerializeField]
    private UISkillNode m_template;

    private List<UISkillNode> m_nodes = new List<UISkillNode>();

    public void Ref(List<Skill> list, SkillType type, int row)
    {
        m_template.gameObject.SetActive(false);
        for (int i = 0; i < list.Count; i++)
        {
            if (i >= m_nodes.Count)
            {
                UISkillNode node = Instantiate(m_template.gameObject).GetComponent<UISkillNode>();
                node.transform.parent = m_grid.transform;
                node.transform.localScale = Vector3.one;
                node.name = i.ToString();
                m_nodes.Add(node);
            }
            m_nodes[i].gameObject.SetActive(true);
            m_nodes[i].SetNode(list[i]);
        }
        for (int i = list.Count; i < m_nodes.Count; i++)
        {
            m_nodes[i].gameObject.SetActive(false);
        }
        m_grid.Reposition();
        if (row >= 1 && row <= list.Count)
        {
            m_nodes[row - 1].OnSelete(m_nodes[row - 1].gameObject);
        }
    }
}
