using UnityEngine;

/// <summary>
/// The player's character walks in its controller's direction at its speed. The walk is reported
/// to the server when it starts, turns and every half second, and its end when it stops.
/// </summary>
public class MainCharacterMoveState : CharacterState<CharacterStateType, MainCharacterController>
{
    /// <summary>
    /// Seconds ahead the reported next point lies, and the time between reports.
    /// </summary>
    public const float ReportTime = 0.5f;

    private float m_reportLeft = 0f;
    private bool m_report = true;

    public MainCharacterMoveState() : base(CharacterStateType.MOVE_STATE)
    {
    }

    public override void Enter(MainCharacterController owner)
    {
        owner.Play("Run");
        m_reportLeft = 0f;
    }

    /// <summary>
    /// The direction changed: it is reported at once.
    /// </summary>
    public void Turn()
    {
        m_reportLeft = 0f;
    }

    public override void Execute(MainCharacterController owner)
    {
        Vector3 dir = owner.m_moveDir;
        if (dir == Vector3.zero)
        {
            return;
        }
        if (m_reportLeft <= 0f)
        {
            m_reportLeft = ReportTime;
            owner.SendMove(owner.m_transform.position + dir * owner.m_info.m_speed * ReportTime, ReportTime);
        }
        m_reportLeft -= Time.deltaTime;
        Vector3 pos = owner.m_transform.position + dir * owner.m_info.m_speed * Time.deltaTime;
        owner.SetPos(MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(pos.x, pos.z));
        owner.m_transform.rotation = Quaternion.LookRotation(dir);
    }

    public override void Exit(MainCharacterController owner)
    {
        if (m_report)
        {
            owner.SendStop();
        }
    }

    /// <summary>
    /// The character is about to be moved by a teleport (fly shoes): the walk ends without a stop
    /// report, the teleport request takes its place.
    /// </summary>
    public void Teleport()
    {
        m_report = false;
        MainCharacter.instance.m_control.m_fsmMachine.NextState(new MainCharacterIdleState());
    }
}
