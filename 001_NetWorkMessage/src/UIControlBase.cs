using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Controller on a panel's view. E names the view's parts: the child of the view named after a
/// value of E is that part (e.g. "Bg"), which the panel can show or hide.
/// </summary>
public class UIControlBase<T, E> : MeshControllerBase where T : UIControlBase<T, E> where E : struct
{
    private Dictionary<E, GameObject> m_parts;

    public GameObject GetPart(E part)
    {
        if (m_parts == null)
        {
            m_parts = new Dictionary<E, GameObject>();
            foreach (E value in Enum.GetValues(typeof(E)))
            {
                Transform child = transform.Find(value.ToString());
                if (child != null)
                    m_parts.Add(value, child.gameObject);
            }
        }
        GameObject go;
        return m_parts.TryGetValue(part, out go) ? go : null;
    }

    public void SetPartActive(E part, bool active)
    {
        GameObject go = GetPart(part);
        if (go != null)
            go.SetActive(active);
    }
}
