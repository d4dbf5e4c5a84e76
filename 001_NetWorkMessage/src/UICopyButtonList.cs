/*
 * Lays out one selectable button per CopyMap entry in a scroll view each time the refresh event
 * fires. The serialized first node serves as entry 0, and clones of it fill the rest, stacked
 * downward from it. An entry whose difficulty is 1 is hidden and takes no row. Each button then
 * gets its entry, and the first one is selected.
 */
using System.Collections.Generic;
using UnityEngine;

public class UICopyButtonList : MonoBehaviour
{
    [SerializeField]
    private UIScrollView m_view;
    [SerializeField]
    private UISeleteButton m_node;           // 节点 第一个节点
    private UISeleteButton[] m_createNode;   //生成的节点

    private void Awake()
    {
        UIEventManager.instance.AddEvent<List<CopyMap>, short>(UIEventEnum.CopyMap_Refresh, SetList);
    }

    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<List<CopyMap>, short>(UIEventEnum.CopyMap_Refresh, SetList);
    }

    private void SetList(List<CopyMap> list,short index)
    {
        int number = list.Count;
        // Clones from the previous refresh are destroyed here. Index 0 is the serialized node
        // itself, so the loop starts at 1 and keeps it.
        if (m_createNode != null)
        {
            int length = m_createNode.Length;
            for (int i = 1; i < length; i++)
            {
                DestroyImmediate(m_createNode[i].gameObject);
            }
            m_createNode = null;
        }
        if (number == 0)
        {
            m_node.gameObject.SetActive(false);
            return;
        }
        else
        {
            m_node.gameObject.SetActive(true);
        }
        m_createNode = new UISeleteButton[number];
        m_createNode[0] = m_node;
        Vector3 upOrgin = m_node.transform.localPosition;
        // Counts the rows used below the first node. Example with four entries where entry 2 has
        // difficulty 1: entry 1 sits 115 below, and entry 2 sits 230 below but is hidden. Entry 3
        // also sits at 230, so no gap shows.
        int levelIndex = 1;
        for (int i = 1; i < number; i++)
        {
            UISeleteButton new_node = GameObject.Instantiate(m_node) as UISeleteButton;
            new_node.transform.parent = m_view.transform;
            new_node.transform.localScale = Vector3.one;
            new_node.transform.localPosition = new Vector3(0, upOrgin.y - 115 * levelIndex);
            m_createNode[i] = new_node;
            if (list[i].m_info.m_difficulty == 1)
            {
                m_createNode[i].gameObject.SetActive(false);
            }
            else
            {
                levelIndex++;
            }
        }
        m_view.ResetPosition();
        for (int i = 0; i < number; i++)
        {
            UISeleteButton button = m_createNode[i];
            button.SetInfo(list[i]);
            if (i == 0)
            {
                button.OnSelete();
            }
        }
    }
}
