/// <summary>
/// The camp panel (UICampMeshControl in its view): camp name, leaders, military rank and the
/// honour and kill counts; it refreshes when it opens.
/// </summary>
public class UICamp : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    const string Name = "UICamp";

    void Start()
    {
        name = Name;
        InitResource(Name, MeshInitOver);
    }

    public override bool IsShield()
    {
        return true;
    }

    public override void Show()
    {
        base.Show();
        UIEventManager.instance.OnEvent(UIEventEnum.Camp_Ref);
    }

    void MeshInitOver(bool b)
    {
        if (b)
        {
            UIEventManager.instance.OnEvent(UIEventEnum.Camp_Ref);
        }
    }
}
