/// <summary>
/// Why a map is being loaded: entering the game, or moving to another map while playing.
/// </summary>
public enum ChangeMapTypeEnum
{
    EnterGame,
    ChangeMap,
}
