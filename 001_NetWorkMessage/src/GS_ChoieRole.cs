/// <summary>
/// Role choice: the account's roles on the chosen server, one to enter the game with.
/// </summary>
public class GS_ChoieRole : GameState
{
    public override GameStateEnum StateType
    {
        get { return GameStateEnum.Choice_Role; }
    }

    protected override string PanelName
    {
        get { return "UIChoiceRole"; }
    }
}
