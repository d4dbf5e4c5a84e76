/// <summary>
/// The server chooser: every area and server of the login server's list.
/// </summary>
public class GS_ChoieServer : GameState
{
    public override GameStateEnum StateType
    {
        get { return GameStateEnum.Choice_Server; }
    }

    protected override string PanelName
    {
        get { return "UIChoiceServer"; }
    }
}
