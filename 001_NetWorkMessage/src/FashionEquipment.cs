using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The equipment view of a fashion list entry: a cell (icon and quality frame) per piece from the
/// item template, and the medal cell.
/// </summary>
public class FashionEquipment : MonoBehaviour
{
    [SerializeField]
    private UIGrid m_grid;
    [SerializeField]
    private GameObject m_template;
    [SerializeField]
    private UISprite m_medalIcon;
    [SerializeField]
    private UISprite m_medalQua;

    private List<GameObject> m_cells = new List<GameObject>();

    public void Show(List<Item> items)
    {
        m_cells.ForEach(x => Destroy(x));
        m_cells.Clear();
        m_template.SetActive(false);
        if (items != null)
        {
            foreach (Item item in items)
            {
                GameObject cell = NGUITools.AddChild(m_grid.gameObject, m_template);
                cell.SetActive(true);
                cell.transform.Find("Icon").GetComponent<UISprite>().spriteName = item.Icon;
                cell.transform.Find("Qua").GetComponent<UISprite>().spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(item.Quality);
                m_cells.Add(cell);
            }
        }
        m_grid.repositionNow = true;
        gameObject.SetActive(true);
    }

    /// <summary>
    /// The medal cell shows this medal, empty for none.
    /// </summary>
    public void ShowMedal(Item medal)
    {
        m_medalIcon.spriteName = medal != null ? medal.Icon : string.Empty;
        m_medalQua.spriteName = medal != null ? SingleInstance<Helpers>.instance.GetQualityIconName(medal.Quality) : string.Empty;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
