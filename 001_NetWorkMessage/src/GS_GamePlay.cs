/// <summary>
/// Playing: the main game screen.
/// </summary>
public class GS_GamePlay : GameState
{
    public override GameStateEnum StateType
    {
        get { return GameStateEnum.Game_Play; }
    }

    protected override string PanelName
    {
        get { return "UIMain"; }
    }
}
