/// <summary>
/// The game's top state machine (login, server choice, role, play); states share the Game.
/// </summary>
public class GameStateMachine : FSMMachine<Game, GameState>
{
    /// <summary>
    /// The kind of the current state; Logo until the first state is entered.
    /// </summary>
    public GameStateEnum CurrentState
    {
        get { return m_currentState != null ? m_currentState.StateType : GameStateEnum.Logo; }
    }
}
