/// <summary>
/// A state of an FSMMachine; every call gets the data the machine's states share. A state class
/// implements the steps it needs; the others do nothing.
/// </summary>
public interface IState<T>
{
    void Enter(T data) { }

    /// <summary>
    /// Runs each frame while the state is current.
    /// </summary>
    void Execute(T data) { }

    void Exit(T data) { }
}
