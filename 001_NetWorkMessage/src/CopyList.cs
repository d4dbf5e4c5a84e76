using System.Collections.Generic;

/// <summary>
/// The copy list of the copy panel, shared by its tabs: one entry per copy of the chosen tab, and
/// the entry at the 1-based row index is selected (the first one when the index is out of range).
/// </summary>
public class CopyList : UINodeList<UISeleteButton>
{
    public void Ref(List<CopyMap> list, int rowIndex)
    {
        CreateNode(list.Count);
        int selected = rowIndex >= 1 && rowIndex <= list.Count ? rowIndex - 1 : 0;
        for (int i = 0; i < list.Count; i++)
        {
            UISeleteButton button = i == 0 ? m_node : m_createNode[i - 1];
            button.SetInfo(list[i]);
            if (i == selected)
            {
                button.OnSelete();
            }
        }
        if (selected > 0)
        {
            SetDragPos(selected);
        }
    }
}
