/*
 * Lists the items a box gave, one cell each, cloned from the view's hidden template. The rewards
 * come in through OpenRewordPanel and the view through InitResourceOver. Both call Ref, which
 * draws only once both are present, so the order of the two does not matter. Closing also raises
 * BottomBtns with true.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows what a box gave: one cell (icon, quality frame, name, count) for each item, from the
/// view's item template.
/// </summary>
public class UIOpenRewordPanel : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIOpenRewordPanel";

    private RewordAttribute m_reword;
    private Transform m_view;
    private UIGrid m_grid;
    private GameObject m_template;
    private List<GameObject> m_cells = new List<GameObject>();

    void Start()
    {
        name = Name;
        InitResource(Name, InitResourceOver);
    }

    void InitResourceOver(bool state)
    {
        if (!state)
            return;
        // The loaded view is found by its clone name, Name + "(Clone)".
        m_view = transform.FindChild(Name + "(Clone)");
        m_grid = m_view.Find("Grid").GetComponent<UIGrid>();
        m_template = m_view.Find("Grid/Item").gameObject;
        // The template stays hidden so only its copies show in the grid.
        m_template.SetActive(false);
        UIEventListener.Get(m_view.Find("CloseBtn").gameObject).onClick = Close;
        Ref();
    }

    public void OpenRewordPanel(RewordAttribute reword)
    {
        m_reword = reword;
        Ref();
    }

    private void Ref()
    {
        // Nothing is drawn until both the view and the rewards exist; whichever arrives second
        // triggers the drawing.
        if (m_view == null || m_reword == null)
            return;
        // Cells from an earlier opening are destroyed so a second box does not add to the first
        // one's list.
        m_cells.ForEach(x => Destroy(x));
        m_cells.Clear();
        // The title names the box that was opened.
        Item box = SingleInstance<GameGlobalData>.instance.OpenRewordSaveItem;
        m_view.Find("Title").GetComponent<UILabel>().text = box != null ? box.Name : string.Empty;
        foreach (Item item in m_reword.AllOpenItems)
        {
            GameObject cell = NGUITools.AddChild(m_grid.gameObject, m_template);
            cell.SetActive(true);
            cell.transform.Find("Icon").GetComponent<UISprite>().spriteName = item.Icon;
            cell.transform.Find("Qua").GetComponent<UISprite>().spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(item.Quality);
            SingleInstance<Helpers>.instance.GetStringByQuality(item.Name, item.Quality, cell.transform.Find("Name").GetComponent<UILabel>());
            cell.transform.Find("Num").GetComponent<UILabel>().text = item.number.ToString();
            m_cells.Add(cell);
        }
        m_grid.repositionNow = true;
    }

    public override bool IsShield()
    {
        return true;
    }

    void Close(GameObject sender)
    {
        SingleInstance<UIManager>.instance.CloseUI<UIOpenRewordPanel>(PanelShowStyle.CenterScaleBigNomal);
        // Closing also raises BottomBtns with true and no callback.
        SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, true, null);
    }
}
