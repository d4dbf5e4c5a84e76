using UnityEngine;
using ProtoNetWorkMessage;
using SingleInstance;
using Scene;

/// <summary>
/// A character the server drives: other players, monsters and pets. Server messages move, stop,
/// teleport and push it, make it cast and get hit, kill and revive it; clicking it selects it as
/// the main character's target.
/// </summary>
public class MessageCharacterController : CharacterBase
{
    /// <summary>
    /// Dead since the killing effect; a dead character is no target.
    /// </summary>
    public bool m_bDead = false;

    /// <summary>
    /// Seconds a hit reaction holds the character before it goes back to idle.
    /// </summary>
    private const float HitTime = 0.4f;

    /// <summary>
    /// Speed of a push or a skill dash, world units a second.
    /// </summary>
    private const float DashSpeed = 15f;

    private bool m_moving = false;
    private float m_dashSpeed = 0f;

    /// <summary>
    /// Fills the info from the server's view message and loads the model.
    /// </summary>
    public void Init(GamePlayerInfo info, string modelName)
    {
        m_info = info;
        m_info.m_modelName = modelName;
        m_transform.position = info.m_pos;
        m_bDead = (info.m_state & GameDefaultSet.DEAD_STATE) == GameDefaultSet.DEAD_STATE;
        SetClothes(modelName);
    }

    protected override void MeshSetOver()
    {
        base.MeshSetOver();
        m_agent.speed = m_info.m_speed;
        SwitchState(m_info.m_state);
        Play(m_bDead ? "Dead" : (m_moving ? "Run" : "Idle"));
    }

    /// <summary>
    /// Walks from the server's current point to its next one. Players give the times of both
    /// points, so the walk takes the time between them (at least the move speed); monsters and pets
    /// give none and walk at their speed.
    /// </summary>
    public void Move(Vector3 current, Vector3 next, long currentTime, long nextTime)
    {
        if (m_bDead)
        {
            return;
        }
        m_transform.position = current;
        m_info.m_pos = current;
        float speed = m_info.m_speed;
        if (nextTime > currentTime)
        {
            speed = Mathf.Max(speed, Vector3.Distance(current, next) * 1000f / (nextTime - currentTime));
        }
        m_dashSpeed = 0f;
        WalkTo(next, speed);
        m_moving = true;
        Play("Run");
    }

    /// <summary>
    /// Stops where the server says.
    /// </summary>
    public void Stop(Vector3 current, Vector3 target, long currentTime, long targetTime)
    {
        m_moving = false;
        m_dashSpeed = 0f;
        if (m_agent != null)
        {
            m_agent.ResetPath();
        }
        m_transform.position = target;
        m_info.m_pos = target;
        if (!m_bDead)
        {
            Play("Idle");
        }
    }

    private void WalkTo(Vector3 target, float speed)
    {
        if (m_agent == null)
        {
            m_transform.position = target;
            return;
        }
        m_agent.speed = speed;
        m_agent.SetDestination(target);
    }

    void Update()
    {
        if (m_agent == null)
        {
            return;
        }
        m_info.m_pos = m_transform.position;
        // A walk or dash is over once the agent has no path left.
        if ((m_moving || m_dashSpeed > 0f) && !m_agent.hasPath)
        {
            m_moving = false;
            m_dashSpeed = 0f;
            m_agent.speed = m_info.m_speed;
            if (!m_bDead)
            {
                Play("Idle");
            }
        }
    }

    /// <summary>
    /// The server's cast of a skill: the caster turns to its target, plays the attack for the skill's
    /// action time and shows the skill's effects when the skill launches (m_launchtime, seconds).
    /// </summary>
    public void Skill(gs2c_use_skill message)
    {
        if (m_bDead)
        {
            return;
        }
        CharacterBase target = SingleInstance<CharacterManager>.instance.GetCharacter(message.targetid);
        if (target != null && target != this)
        {
            Vector3 dir = target.transform.position - m_transform.position;
            dir.y = 0;
            if (dir.sqrMagnitude > 0.0001f)
            {
                m_transform.rotation = Quaternion.LookRotation(dir);
            }
        }
        Play("Attack");
        SkillDef def = SingleInstance<SkillDefManager>.instance.GetDataByID(message.skillid);
        long casterID = message.casterid;
        int skillID = message.skillid;
        long time = message.time;
        float launch = def == null ? 0f : def.m_launchtime;
        SingleInstance<TimeTaskManager>.instance.AddTask((o) =>
        {
            SingleInstance<SkillUseCheckManager>.instance.Show(casterID, skillID, time);
        }, launch, null);
        // The cast's action lasts the skill's action time (milliseconds).
        SingleInstance<TimeTaskManager>.instance.AddTask((o) =>
        {
            if (this != null && !m_bDead)
            {
                Play(m_moving ? "Run" : "Idle");
            }
        }, def == null ? 0f : def.m_animatingCD * 0.001f, null);
    }

    public override void Alive()
    {
        m_bDead = false;
        m_info.m_state &= ~GameDefaultSet.DEAD_STATE;
        m_info.m_HP = m_info.m_maxHP;
        Play("Idle");
    }

    public override void OnPushMove(long casterID, Vector3 targetPos, int skillID)
    {
        Dash(targetPos);
    }

    public override void OnSkillMove(Vector3 targetPos, int skillID)
    {
        Dash(targetPos);
    }

    private void Dash(Vector3 targetPos)
    {
        Vector3 target = MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(targetPos.x, targetPos.z);
        m_moving = false;
        m_dashSpeed = DashSpeed;
        WalkTo(target, DashSpeed);
    }

    public override void OnHit(long casterID)
    {
        if (m_bDead)
        {
            return;
        }
        Play("Hit");
        SingleInstance<TimeTaskManager>.instance.AddTask((o) =>
        {
            if (this != null && !m_bDead)
            {
                Play(m_moving ? "Run" : "Idle");
            }
        }, HitTime, null);
    }

    public override void OnAnimationDead(long casterID)
    {
        Play("Dead");
    }

    public override void OnShowHitEffect(SkillDef sd)
    {
        if (sd == null || string.IsNullOrEmpty(sd.m_skillres))
        {
            return;
        }
        ParticleSystemBase effect = SingleInstance<EffectManager>.instance.Play<ParticleSystemBase>(sd.m_skillres + "_hit");
        effect.LockMesh(gameObject);
        effect.AutoRemoveByLoopOnce();
    }

    /// <summary>
    /// Killed: it stops, stays down and is no longer the main character's target.
    /// </summary>
    public override void OnDead(long casterID)
    {
        m_bDead = true;
        m_moving = false;
        m_info.m_HP = 0;
        m_info.m_state |= GameDefaultSet.DEAD_STATE;
        if (m_agent != null)
        {
            m_agent.ResetPath();
        }
        if (SingleInstance<GameGlobalData>.instance.m_seleteChatacter == this)
        {
            SingleInstance<GameGlobalData>.instance.m_seleteChatacter = null;
            SingleInstance<SceneEventManager>.instance.OnEvent<MessageCharacterController>(SceneEventEnum.SeleteCharacterChange, null);
        }
    }

    public override void Teleport(Vector3 pos)
    {
        m_moving = false;
        m_dashSpeed = 0f;
        if (m_agent != null)
        {
            m_agent.Warp(pos);
        }
        m_transform.position = pos;
        m_info.m_pos = pos;
    }

    /// <summary>
    /// Dresses the body again: the worn fashion's model, else the character's own model.
    /// </summary>
    public void ChangeModelMesh()
    {
        FreestyleDef fashion = SingleInstance<FreestyleDefManager>.instance.GetDataByID(m_info.m_fashionID);
        SetClothes(m_info.m_fashionID != 0 && fashion != null ? fashion.m_model_id : m_info.m_modelName);
    }

    /// <summary>
    /// Shows the weapon again: the worn weapon fashion's model, else the weapon item's mesh.
    /// </summary>
    public void ChangeWeaponMesh()
    {
        if (m_meshController == null)
        {
            return;
        }
        FreestyleDef fashion = SingleInstance<FreestyleDefManager>.instance.GetDataByID(m_info.m_weaponeID);
        ItemDef weapon = SingleInstance<ItemDefManager>.instance.GetDataByID(m_info.m_weaponConfigID);
        string mesh = m_info.m_weaponeID != 0 && fashion != null ? fashion.m_model_id : (weapon == null ? string.Empty : weapon.m_equipMesh);
        m_meshController.ChangeWeaponMesh(mesh, 1, 0, m_info.m_weaponStart);
    }

    /// <summary>
    /// Clicking a live character makes it the main character's target.
    /// </summary>
    public override void OnClick()
    {
        if (m_bDead)
        {
            return;
        }
        SingleInstance<GameGlobalData>.instance.m_seleteChatacter = this;
        SingleInstance<SceneEventManager>.instance.OnEvent<MessageCharacterController>(SceneEventEnum.SeleteCharacterChange, this);
    }
}
