/// <summary>
/// Why a map is being loaded: entering the game, or moving to another map while playing; the
/// server reply that started the move names how (SceneHelper.ChangeSceneBy*), which decides where
/// the character comes in.
/// </summary>
public enum ChangeMapTypeEnum
{
    EnterGame,
    ChangeMap,
    Line,
    Port,
    Npc,
    Shoes,
    Reel,
    EnterCopy,
    LeaveCopy,
    EnterActivityMap,
}
