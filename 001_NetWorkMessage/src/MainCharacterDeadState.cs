using ProtoNetWorkMessage;
using SingleInstance;

/// <summary>
/// The player's character is dead. Send asks the player how to revive: the common hint with the
/// revive layout, which also counts down to the automatic revive when CommonHint.m_autoSend is set.
/// </summary>
public class MainCharacterDeadState : CharacterState<CharacterStateType, MainCharacterController>
{
    /// <summary>
    /// Revive at the map's revive point, the free choice the countdown also takes.
    /// </summary>
    private const int ReviveAtPoint = 4;

    private bool m_playDie;

    /// <param name="playDie">entering plays the dying; false when the character is already lying dead (map change)</param>
    public MainCharacterDeadState(bool playDie) : base(CharacterStateType.DEAD_STATE)
    {
        m_playDie = playDie;
    }

    public bool PlayDie
    {
        get { return m_playDie; }
    }

    public override bool IsCanMove()
    {
        return false;
    }

    /// <summary>
    /// The character falls (or already lies) dead.
    /// </summary>
    public override void Enter(MainCharacterController owner)
    {
        owner.Play("Dead", 0, m_playDie ? 0f : 1f);
    }

    public void Send()
    {
        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(
            HintType.LeftAndCenterAndRight | HintType.TextBox | HintType.CenterButton,
            string.Format(Helpers.Language(Define.ID_AutoResurgence), 30), Helpers.Language(Define.ID_Sure), Revive);
    }

    void Revive()
    {
        c2gs_recover_life msg = new c2gs_recover_life();
        msg.recover_type = ReviveAtPoint;
        SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_recover_life);
        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
    }
}
