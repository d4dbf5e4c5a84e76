using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Window of the daily goals (its entries are UIDailyNode), opened from the top right buttons.
/// </summary>
public class UIDaily : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIDaily";

    private void Start()
    {
        name = Name;
        InitResource(Name, InitResourceOver);
    }

    /// <summary>
    /// One entry per daily goal: the list's node shows the first, copies of it the others.
    /// </summary>
    private void InitResourceOver(bool state)
    {
        if (!state)
            return;
        Transform grid = transform.Find(Name + "(Clone)/List/Grid");
        UIDailyNode node = grid.Find("Node").GetComponent<UIDailyNode>();
        List<DailyInfoData> list = DailyManager.instance.dailyList;
        node.gameObject.SetActive(list.Count > 0);
        for (int i = 0; i < list.Count; i++)
        {
            UIDailyNode entry = i == 0 ? node : NGUITools.AddChild(grid.gameObject, node.gameObject).GetComponent<UIDailyNode>();
            entry.name = "Node" + i;
            entry.Set(list[i]);
        }
        grid.GetComponent<UIGrid>().repositionNow = true;
        UIEventListener.Get(transform.Find(Name + "(Clone)/Close").gameObject).onClick = go => UIManager.instance.CloseUI<UIDaily>(PanelShowStyle.CenterScaleBigNomal);
    }

    public override bool IsShield()
    {
        return true;
    }
}
