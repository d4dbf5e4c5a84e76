/// <summary>
/// A panel that raises Ref_StrongInterFace with the static m_startIndex and m_rowIndex, both
/// defaulting to 1. It does so when its resources finish loading and on every Show before base.Show
/// runs. IsShield and NeedProperty both return true.
/// </summary>
public class UIStrong : UIPanelBase<UIPanelControl, UIDataInfoBase>
{

    private const string Name = "UIStrong";

    public static int m_startIndex = 1;
    public static int m_rowIndex = 1;

    void Start()
    {
        name = Name;
        InitResource(Name, MeshInitOver);
    }

    public override bool IsShield()
    {
        return true;
    }

    public override bool NeedProperty()
    {
        return true;
    }
		
    public override void Show()
    {
        UIEventManager.instance.OnEvent(UIEventEnum.Ref_StrongInterFace,m_startIndex,m_rowIndex);
        base.Show();
    }
		
    public override void Hide()
    {
        base.Hide();
    }

    private void MeshInitOver(bool b)
    {
        UIEventManager.instance.OnEvent(UIEventEnum.Ref_StrongInterFace,m_startIndex,m_rowIndex);
    }
}
