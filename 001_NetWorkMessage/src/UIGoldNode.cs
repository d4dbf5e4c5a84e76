/*
 * Fills a list of mall entries: the first MallData goes to the m_node template, and each later
 * item i goes to the created node at index i - 1.
 */
using UnityEngine;
using System.Collections.Generic;
using SingleInstance;
public class UIGoldNode :UINodeList<UIMallNode>
{
    public void SetList(List<MallData> list)
    {
        CreateNode(list.Count);
        int count = list.Count;
        for (int i = 0; i < count; ++i)
        {
            if (i == 0)
            {
                m_node.SetMallData(list[i]);
                continue;
            }
            UIMallNode node = m_createNode[i - 1];
            node.SetMallData(list[i]);
            
            
        }
    }
}
