using UnityEngine;

/// <summary>
/// Map panel: the current map (MapCurrent, which also closes the panel) and the world map (MapHead
/// with its MapMaxMonoBehaviour entries) are in its view.
/// </summary>
public class UIMap : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIMap";

    void Start()
    {
        name = Name;
        InitResource(Name);
    }

    /// <summary>
    /// The window is kept across map loads: shown again, it shows the map the role is on.
    /// </summary>
    public override void Show()
    {
        MapCurrent current = GetComponentInChildren<MapCurrent>(true);
        if (current != null)
            current.CurrentMapBtnCallBack();
        base.Show();
    }
}
