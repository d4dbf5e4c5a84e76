/// <summary>
/// The copy panel. It opens on the single copy tab unless ShowByType asks for another one; a
/// command is the 1-based row of the single copy list to select. The tab is chosen again once the
/// view has loaded, since a request made right after opening comes before the view exists.
/// </summary>
public class UICopy : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UICopy";

    /// <summary> Row the copy list selects when a tab fills it (1-based). </summary>
    public static int m_rowIndex = 1;

    private CopyType m_type = CopyType.Single;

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
        base.Show();
        ShowByType(m_type);
    }

    public override void Hide()
    {
        m_type = CopyType.Single;
        m_rowIndex = 1;
        base.Hide();
    }

    public override void SetCommand(string command)
    {
        base.SetCommand(command);
        int row;
        if (int.TryParse(command, out row))
        {
            m_rowIndex = row;
            ShowByType(CopyType.Single);
        }
    }

    public void ShowByType(CopyType type)
    {
        m_type = type;
        UIEventManager.instance.OnEvent<CopyType>(UIEventEnum.CopyShowByType, type);
    }

    private void MeshInitOver(bool b)
    {
        if (b)
        {
            ShowByType(m_type);
        }
    }
}
