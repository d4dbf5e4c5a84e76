/*
 * Builds one tab per category title, in the title dictionary's enumeration order, then clicks the
 * tab at the 1-based m_rowIndex and scrolls to it.
 */
using System.Collections.Generic;
using UnityEngine;

public class StrongTypeList : UINodeList<StrongTypeNode>
{
    public int m_rowIndex;

    public void Ref()
    {
        Dictionary<int, string> temaData = StrongInfoManager.instance.GetHead();
        CreateNode(temaData.Count);

        int i = 0;
        foreach (var temp in temaData)
        {
            if (i == 0)
            {
                m_node.Set(temp.Value, temp.Key);
                // Rows are 1-based: m_rowIndex 1 clicks the template, and 3 clicks m_createNode[1]
                // at i = 2. An index past the count clicks nothing.
                if (m_rowIndex - 1 == 0)
                {
                    m_node.Click();
                }
            }
            else
            {
                m_createNode[i - 1].Set(temp.Value, temp.Key);
                if (m_rowIndex - 1 == i)
                {
                    m_createNode[i - 1].Click();
                }
            }

            i++;
        }

        // The scroll view is always reset first and is repositioned only for rows after the first.
        m_view.ResetPosition();
        if (m_rowIndex > 1)
        {
            SetDragPos(m_rowIndex);
        }
    }
}
