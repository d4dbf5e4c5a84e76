/// <summary>
/// The recent-server screen: the last or chosen server and the button that enters it.
/// </summary>
public class GS_RecentServer : GameState
{
    public override GameStateEnum StateType
    {
        get { return GameStateEnum.Recent_Server; }
    }

    protected override string PanelName
    {
        get { return "UIRecentServer"; }
    }
}
