/// <summary>
/// Names of the game's message definitions. The files that name it only alias MessageID and use
/// none of its values.
/// </summary>
public class MessageDefineManager
{
    public enum MessageID
    {
    }
}
