using System.Collections.Generic;

/// <summary>
/// A state of a character's state machine: its kind (idle, move, dead...) and the owner's controller
/// the machine passes it.
/// </summary>
public abstract class CharacterState<TType, TOwner> : IState<TOwner>
{
    protected TType m_type;

    protected CharacterState(TType type)
    {
        m_type = type;
    }

    public TType StateType
    {
        get { return m_type; }
    }

    /// <summary>
    /// Whether the character may start walking from this state.
    /// </summary>
    public virtual bool IsCanMove()
    {
        return true;
    }

    public bool KindOf(TType type)
    {
        return EqualityComparer<TType>.Default.Equals(m_type, type);
    }

    public virtual void Enter(TOwner owner)
    {
    }

    public virtual void Execute(TOwner owner)
    {
    }

    public virtual void Exit(TOwner owner)
    {
    }
}
