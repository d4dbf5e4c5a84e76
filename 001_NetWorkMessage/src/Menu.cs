using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A pop-up menu: one button per item, made from the m_item template under m_grid; a click runs
/// the item's action with its text and closes the menu.
/// </summary>
public class Menu : MonoBehaviour
{
    [SerializeField]
    UIGrid m_grid;
    [SerializeField]
    GameObject m_item;

    List<GameObject> m_items = new List<GameObject>();

    public void Clear()
    {
        for (int i = 0; i < m_items.Count; i++)
        {
            Destroy(m_items[i]);
        }
        m_items.Clear();
    }

    public void AddItem(string text, Action<string> action)
    {
        GameObject go = NGUITools.AddChild(m_grid.gameObject, m_item);
        go.name = m_item.name + m_items.Count;
        go.SetActive(true);
        go.GetComponentInChildren<UILabel>(true).text = text;
        UIEventListener.Get(go).onClick = sender =>
        {
            Show(false);
            action(text);
        };
        m_items.Add(go);
        m_grid.repositionNow = true;
    }

    public void SetPosition(Vector3 position)
    {
        transform.position = position;
    }

    public void Show(bool show)
    {
        gameObject.SetActive(show);
    }
}
