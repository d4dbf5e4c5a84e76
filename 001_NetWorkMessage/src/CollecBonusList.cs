/*
 * Fills a UINodeList with CollecBonusData entries. An empty list hides the template node m_node;
 * otherwise m_node shows list[0] and m_createNode[i - 1] shows list[i].
 */
using System.Collections.Generic;

public class CollecBonusList : UINodeList<CollecBonusNode>
{
    public void SetList(List<CollecBonusData> list)
    {
        if (list.Count == 0)
        {
            m_node.gameObject.SetActive(false);
            return;
        }

        CreateNode(list.Count);
        int count = list.Count;

        for (int i = 0; i < count; ++i)
        {
            if (i == 0)
            {
                m_node.SetData(list[0]);
            }
            else
            {
                // With three items, m_createNode[0] and m_createNode[1] show list[1] and list[2].
                var tmpNode = m_createNode[i - 1];
                tmpNode.SetData(list[i]);
            }
        }
    }
}
