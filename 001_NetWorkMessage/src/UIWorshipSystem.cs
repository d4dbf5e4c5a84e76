/*
 * Loads the worship panel resource and raises WorshipShow when loading finishes and on each later
 * Show. Unlike UIDreamland, Show here does not activate the game object.
 */
using UnityEngine;

public class UIWorshipSystem : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIWorshipSystem";


    private void Start()
    {
        name = Name;
        InitResource(Name, InstantiateComplete);
    }

    public override void Show()
    {
        UIEventManager.instance.OnEvent(UIEventEnum.WorshipShow);
    }

    private void InstantiateComplete(bool state)
    {
        if (state)
        {
            UIEventManager.instance.OnEvent(UIEventEnum.WorshipShow);
        }
    }
    public override bool IsShield()
    {
        return true;
    }

    public override bool NeedProperty()
    {
        return true;
    }
}
