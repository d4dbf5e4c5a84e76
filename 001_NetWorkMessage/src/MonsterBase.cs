/// <summary>
/// A monster in view, kept by MonsterManager.
/// </summary>
public class MonsterBase : MessageCharacterController
{
}
