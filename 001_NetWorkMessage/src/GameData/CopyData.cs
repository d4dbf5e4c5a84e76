/// <summary>
/// State of the copy the player is in.
/// </summary>
public class CopyData
{
    /// <summary>
    /// Seconds left in the fairyland (dreamland) copy, as the server last gave them.
    /// </summary>
    public float m_fairyTime;
}
