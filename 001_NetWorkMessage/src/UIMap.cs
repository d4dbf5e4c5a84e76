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
}
