/// <summary>
/// Login: the account panel (register, then log in with it), with the login server connected.
/// </summary>
public class GS_Login : GameState
{
    public override GameStateEnum StateType
    {
        get { return GameStateEnum.Login; }
    }

    protected override string PanelName
    {
        get { return "UIRegister"; }
    }

    public override void Enter(Game game)
    {
        base.Enter(game);
        NetworkHelper.LoginServiceConnection();
    }
}
