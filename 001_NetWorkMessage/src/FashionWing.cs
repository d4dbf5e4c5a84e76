/*
 * Shows one cell per wing, cloned from the hidden template into the grid and labelled with the
 * wing's language string. Show destroys the cells of the last call first, so each call replaces
 * the list; a null list gives an empty grid that still shows.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The wing view of a fashion list entry: a name cell per wing from the template.
/// </summary>
public class FashionWing : MonoBehaviour
{
    [SerializeField]
    private UIGrid m_grid;
    [SerializeField]
    private GameObject m_template;

    private List<GameObject> m_cells = new List<GameObject>();

    public void Show(List<WingDef> wings)
    {
        m_cells.ForEach(x => Destroy(x));
        m_cells.Clear();
        m_template.SetActive(false);
        if (wings != null)
        {
            foreach (WingDef wing in wings)
            {
                GameObject cell = NGUITools.AddChild(m_grid.gameObject, m_template);
                cell.SetActive(true);
                cell.transform.Find("Name").GetComponent<UILabel>().text = Helpers.Language(wing.m_name);
                m_cells.Add(cell);
            }
        }
        // The grid lays the new cells out on its next update.
        m_grid.repositionNow = true;
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
