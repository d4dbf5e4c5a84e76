using UnityEngine;
using SingleInstance;

/// <summary>
/// The player's character casts a skill: it faces the target and plays the cast for the skill's
/// action time (SkillDef.m_animatingCD, milliseconds, shortened by attack speed); the skill's
/// effects show when it launches (m_launchtime, seconds). It cannot walk meanwhile.
/// </summary>
public class MainCharacterSkillState : CharacterState<CharacterStateType, MainCharacterController>
{
    private SkillDef m_def;
    private CharacterBase m_target;
    private long m_time;
    private float m_passTime = 0f;
    private bool m_launched = false;

    public MainCharacterSkillState(SkillDef def, CharacterBase target, long time) : base(CharacterStateType.SKILL_STATE)
    {
        m_def = def;
        m_target = target;
        m_time = time;
    }

    public override bool IsCanMove()
    {
        return false;
    }

    public override void Enter(MainCharacterController owner)
    {
        if (m_target != null)
        {
            Vector3 dir = m_target.transform.position - owner.m_transform.position;
            dir.y = 0;
            if (dir.sqrMagnitude > 0.0001f)
            {
                owner.m_transform.rotation = Quaternion.LookRotation(dir);
            }
        }
        owner.Play("Attack");
    }

    public override void Execute(MainCharacterController owner)
    {
        m_passTime += Time.deltaTime;
        if (!m_launched && m_passTime >= m_def.m_launchtime)
        {
            m_launched = true;
            SingleInstance<SkillUseCheckManager>.instance.Show(owner.m_info.m_ID, m_def.m_id, m_time);
        }
        if (m_launched && m_passTime >= m_def.m_animatingCD * 0.001f * owner.m_info.m_attackSpeedPer)
        {
            CharacterState<CharacterStateType, MainCharacterController> next = owner.m_fsmMachine.GetNextState();
            owner.m_fsmMachine.NextState(next != null ? next : new MainCharacterIdleState());
        }
    }
}
