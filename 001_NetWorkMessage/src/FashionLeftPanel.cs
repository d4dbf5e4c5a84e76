/*
 * Builds the fashion list from FashionData, one cell per fashion id in ascending order, and keeps
 * m_cells (id to cell) and m_selectID (chosen id, 0 for none) in step with the cells. SetCell
 * fills a cell from the fashion's def and flags, and Select moves the highlight, updates the model
 * and opens the info or unlock panel. ShowDefault and UpdateSingleItem arrive as UIEventManager
 * events, added in Awake and removed in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The fashion list of the fashion panel: one cell per fashion line (icon, name, worn and locked
/// marks). Choosing a cell shows the fashion on the model and opens its info panel when owned,
/// its unlock panel otherwise.
/// </summary>
public class FashionLeftPanel : MonoBehaviour
{
    private UIGrid m_grid;
    private GameObject m_template;
    /// <summary>
    /// Cell of each fashion id; Select walks it to move the highlight and UpdateSingleItem moves a
    /// cell to a new key.
    /// </summary>
    private Dictionary<int, GameObject> m_cells = new Dictionary<int, GameObject>();
    private int m_selectID;

    void Awake()
    {
        m_grid = transform.Find("Grid").GetComponent<UIGrid>();
        m_template = transform.Find("Grid/Item").gameObject;
        // The template stays hidden so only its clones show in the grid.
        m_template.SetActive(false);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.ShowDefault, ShowDefault);
        SingleInstance<UIEventManager>.instance.AddEvent<int, int>(UIEventEnum.UpdateSingleItem, UpdateSingleItem);
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.ShowDefault, ShowDefault);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int, int>(UIEventEnum.UpdateSingleItem, UpdateSingleItem);
    }

    /// <summary>
    /// The list afresh, nothing chosen: the player's own model and the explanation.
    /// </summary>
    public void ShowDefault()
    {
        foreach (GameObject cell in m_cells.Values)
            Destroy(cell);
        m_cells.Clear();
        m_selectID = 0;
        // Sorting fixes the cell order, e.g. keys 305, 101, 204 give cells 101, 204, 305.
        List<int> ids = new List<int>(SingleInstance<FashionData>.Instance.Fashions.Keys);
        ids.Sort();
        foreach (int id in ids)
        {
            GameObject cell = NGUITools.AddChild(m_grid.gameObject, m_template);
            // The name carries the id, which OnCellClick parses back, so it must stay a plain
            // integer.
            cell.name = id.ToString();
            cell.SetActive(true);
            UIEventListener.Get(cell).onClick = OnCellClick;
            m_cells[id] = cell;
            SetCell(cell, id);
        }
        // The grid lays the new cells out on its next update.
        m_grid.repositionNow = true;
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ShowFashionModel);
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.OpenFashionExplainPanel);
    }

    private void SetCell(GameObject cell, int id)
    {
        FashionData.Fashion fashion = SingleInstance<FashionData>.Instance.GetFashionDataByID(id);
        // A fashion without def keeps the template's look in this cell.
        if (fashion.freestyleDef == null)
            return;
        cell.transform.Find("Icon").GetComponent<UISprite>().spriteName = fashion.freestyleDef.m_icon_id;
        SingleInstance<Helpers>.instance.GetStringByQuality(Helpers.Language(fashion.freestyleDef.m_name_id), fashion.freestyleDef.m_quality, cell.transform.Find("Name").GetComponent<UILabel>());
        cell.transform.Find("Wear").gameObject.SetActive(fashion.Is_Wear);
        cell.transform.Find("Lock").gameObject.SetActive(!fashion.Is_Active);
        cell.transform.Find("Select").gameObject.SetActive(id == m_selectID);
    }

    void OnCellClick(GameObject sender)
    {
        Select(int.Parse(sender.name));
    }

    public void Select(int id)
    {
        m_selectID = id;
        // Every cell's highlight is set, so only the chosen one stays lit.
        foreach (var cell in m_cells)
            cell.Value.transform.Find("Select").gameObject.SetActive(cell.Key == id);
        FashionData.Fashion fashion = SingleInstance<FashionData>.Instance.GetFashionDataByID(id);
        if (fashion.freestyleDef != null)
        {
            if (fashion.freestyleDef.m_part_type == (int)FashionType.Weapon)
                SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.UpdateWeaponeModel, id);
            else
                SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.UpdateFashionModel, id);
        }
        // Whether or not there is a def, an owned fashion opens its info panel and any other its
        // unlock panel.
        if (fashion.Is_Active)
            SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.OpenFashionInfoPanel, id);
        else
            SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.OpenFashionLockPanel, id);
    }

    /// <summary>
    /// A fashion changed on the server: its cell (of oldID) now shows newID.
    /// </summary>
    void UpdateSingleItem(int oldID, int newID)
    {
        GameObject cell;
        if (!m_cells.TryGetValue(oldID, out cell))
            return;
        // The same cell moves to the new key, keeping its place in the grid without a rebuild.
        m_cells.Remove(oldID);
        m_cells[newID] = cell;
        cell.name = newID.ToString();
        // The highlight follows the moved cell when it was the chosen one.
        if (m_selectID == oldID)
            m_selectID = newID;
        // Every cell is refreshed, not only the moved one.
        foreach (var other in m_cells)
            SetCell(other.Value, other.Key);
    }
}
