namespace GameSpace
{
    /// <summary>
    /// Event hub of game happenings (GameEventEnum: skills, NPC clicks, team changes, SDK login...).
    /// </summary>
    public class GameEventManager : UnityCommon.EventControler<GameEventEnum>
    {
    }
}
