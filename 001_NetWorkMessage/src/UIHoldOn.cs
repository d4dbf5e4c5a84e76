/*
 * Panel for the HoldOn resource; each Show resets the spinner so its delay and timeout start
 * again.
 */
using UnityEngine;
using SingleInstance;

public class UIHoldOn : UIPanelBase<UIPanelControl, UIDataInfoBase> 
{
	private const string Name = "HoldOn";

    void Start()
    {
        name = Name;
        InitResource(name, null);
    }

    public override void Show()
    {
        base.Show();
        HoldOn.SafeReset();
    }

    public override void Hide()
    {
        base.Hide();
    }
}
