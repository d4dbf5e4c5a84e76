/// <summary>
/// The player's character stands.
/// </summary>
public class MainCharacterIdleState : CharacterState<CharacterStateType, MainCharacterController>
{
    /// <summary>
    /// Its IDLE_STATE kind is what OnHit checks before playing "Hit" on the player's character.
    /// </summary>
    public MainCharacterIdleState() : base(CharacterStateType.IDLE_STATE)
    {
    }

    /// <summary>
    /// Entered at Awake, on Stop, Alive and Teleport, and when a cast ends with no walk queued.
    /// </summary>
    public override void Enter(MainCharacterController owner)
    {
        owner.Play("Idle");
    }
}
