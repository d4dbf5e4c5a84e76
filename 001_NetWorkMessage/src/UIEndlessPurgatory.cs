/*
 * Panel for the endless purgatory view. Start names the object and loads its resource, and both a
 * successful load and each later Show raise PurgatoryInit. SetCommand turns a numeric command into
 * the manager's purgatory type and opens this panel.
 */
using UnityEngine;
using SingleInstance;

public class UIEndlessPurgatory : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIEndlessPurgatory";

    private void Start ()
    {
        this.name = Name;
        InitResource( Name, InstantiateComplete );
    }

    private void InstantiateComplete( bool state )
    {
        // A failed load raises nothing.
        if( state )
        {
            UIEventManager.instance.OnEvent( UIEventEnum.PurgatoryInit );
        }
    }

    public override void Show ()
    {
        base.Show ();
        UIEventManager.instance.OnEvent( UIEventEnum.PurgatoryInit );
    }

    public override bool IsShield()
    {
        return true;
    }

    public override bool NeedProperty()
    {
        return true;
    }

    public override void SetCommand ( string command )
    {
        base.SetCommand (command);
        int index = 0;
        // A non-numeric command stops after the base handling; "2" sets type (Purgatory_Type)2 and
        // opens the panel.
        if (int.TryParse ( command ,out index))
        {
            EndlessPurgatoryManager.instance.purgatoryType = (Purgatory_Type)( index);
            UIManager.instance.OpenUI<UIEndlessPurgatory>( PanelShowStyle.CenterScaleBigNomal );
        }
    }

}
