/*
 * Panel shell for camp kill tips. It loads its resource on Start and raises the refresh event both
 * when loading finishes and on each Show.
 */
using SingleInstance;
public class UICampKillTips : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    const string Name = "UICampKillTip";
	void Start () 
    {
        this.name = Name;
        InitResource(Name, MeshInitOver);
    }
	public override bool IsShield()
    {
        return false;
    }
    public override void Show()
    {
		SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.CampKill_Ref);
        base.Show(); 
    }
    public override void Hide()
    {
        base.Hide();
    }
    void MeshInitOver(bool b)
    {	SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.CampKill_Ref);
    }
}
