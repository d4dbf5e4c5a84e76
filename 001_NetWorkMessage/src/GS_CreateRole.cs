/// <summary>
/// Role creation: name and career of a new role.
/// </summary>
public class GS_CreateRole : GameState
{
    public override GameStateEnum StateType
    {
        get { return GameStateEnum.Create_Role; }
    }

    protected override string PanelName
    {
        get { return "UICreateRole"; }
    }
}
