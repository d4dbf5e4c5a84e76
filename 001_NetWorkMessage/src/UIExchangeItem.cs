/*
 * Panel wrapper for the exchange popup: Start names the object and loads the resource of the same
 * name through InitResource.
 */
using UnityEngine;

public class UIExchangeItem : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIExchangeItem";

    private bool bo;

    void Start()
    {
        this.name = Name;
        this.InitResource(Name, InitResourceOver);
    }

    public override void Show()
    {
        base.Show();
    }

    private void InitResourceOver(bool b)
    {
        if (b)
        {

        }
    }
}
