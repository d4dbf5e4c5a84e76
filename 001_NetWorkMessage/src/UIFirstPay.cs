/*
 * Manages the first-pay panel. Start names the GameObject and loads its resource. After a
 * successful load, and on every Show, it raises FirstPayInit so listeners fill the content.
 * IsShield returns true.
 */
using UnityEngine;

public class UIFirstPay : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    #region MonoBehaviour APi

    private const string Name = "UIFirstPay";
	// Use this for initialization
	void Start () 
	{
        //加载面板
        name = Name;
        InitResource(Name, InstantiateComplete);
	}

    void InstantiateComplete(bool state)
    {
        // A failed load raises no event, so the panel stays unfilled.
        if(state)
        {
			UIEventManager.instance.OnEvent(UIEventEnum.FirstPayInit);
        }
    }

    public override void Show()
    {
        base.Show();
        UIEventManager.instance.OnEvent(UIEventEnum.FirstPayInit);
    }

    public override void Hide()
    {
        base.Hide();
    }

    public override bool IsShield()
    {
        return true;
    }
    #endregion
}
