/// <summary>
/// Finite state machine over states of type TState sharing one TData: NextState leaves the current
/// state and enters the new one; Update runs the current one.
/// </summary>
public class FSMMachine<TData, TState> where TState : class, IState<TData>
{
    public TData m_data;

    protected TState m_currentState;

    /// <summary>
    /// State queued to follow the current one when it ends; any direct change drops it.
    /// </summary>
    protected TState m_nextState;

    public TState GetState()
    {
        return m_currentState;
    }

    public TState GetNextState()
    {
        return m_nextState;
    }

    public void SetNextState(TState state)
    {
        m_nextState = state;
    }

    public virtual void NextState(TState state)
    {
        m_nextState = null;
        TState last = m_currentState;
        m_currentState = state;
        if (last != null)
            last.Exit(m_data);
        if (state != null)
            state.Enter(m_data);
    }

    public virtual void Update()
    {
        if (m_currentState != null)
            m_currentState.Execute(m_data);
    }
}
