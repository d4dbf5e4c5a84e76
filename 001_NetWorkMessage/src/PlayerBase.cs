/// <summary>
/// Another player in view, kept by PlayerManager.
/// </summary>
public class PlayerBase : MessageCharacterController
{
    protected override void Awake()
    {
        base.Awake();
        isCharacter = true;
    }
}
