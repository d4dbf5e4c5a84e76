/// <summary>
/// Base of the game's own exceptions.
/// </summary>
public class ExceptionBase : System.Exception
{
    public ExceptionBase(string message) : base(message)
    {
    }
}
