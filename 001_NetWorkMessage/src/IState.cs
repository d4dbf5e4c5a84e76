/// <summary>
/// A state of an FSMMachine; every call gets the data the machine's states share. A state class
/// implements the steps it needs; the others do nothing. (A class deriving from a base that names this
/// interface without the steps, as Scene.SceneState does, names it again so its own steps count.)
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
