using UnityEngine;
using SingleInstance;
using ProtoNetWorkMessage;
using GameSpace;
using Scene;

/// <summary>
/// Drives the player's own character through its state machine of CharacterStates (idle, move,
/// skill, dead): the joystick and automatic routes walk it (reported to the server), skill buttons
/// cast, server effects hit, kill and revive it. It also runs the auto actions (AutoRealize), picks
/// up drops it reaches and enters the portals it walks into.
/// </summary>
public class MainCharacterController : CharacterBase
{
    /// <summary>
    /// Distance within which a portal is entered and a drop picked up.
    /// </summary>
    public const float ReachDistance = 1.5f;

    public FSMMachine<MainCharacterController, CharacterState<CharacterStateType, MainCharacterController>> m_fsmMachine;

    /// <summary>
    /// Direction the character walks in while in its move state.
    /// </summary>
    public Vector3 m_moveDir = Vector3.zero;

    /// <summary>
    /// The portal whose change request is out, so it is asked once.
    /// </summary>
    private int m_portalAsked = 0;

    protected override void Awake()
    {
        base.Awake();
        mMainCharacter = true;
        isCharacter = true;
        m_fsmMachine = new FSMMachine<MainCharacterController, CharacterState<CharacterStateType, MainCharacterController>>();
        m_fsmMachine.m_data = this;
        m_fsmMachine.NextState(new MainCharacterIdleState());
        SingleInstance<UIEventManager>.instance.AddEvent<Vector3>(UIEventEnum.ControlKey_Move, JoyMove);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.ControlKey_Stop, Stop);
        SingleInstance<GameEventManager>.instance.AddEvent<Skill, int>(GameEventEnum.Use_Skill, Skill);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        SingleInstance<UIEventManager>.instance.RemoveEvent<Vector3>(UIEventEnum.ControlKey_Move, JoyMove);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.ControlKey_Stop, Stop);
        SingleInstance<GameEventManager>.instance.RemoveEvent<Skill, int>(GameEventEnum.Use_Skill, Skill);
    }

    /// <summary>
    /// Takes the player's data and stands at pos; a dead player enters the scene lying dead.
    /// </summary>
    public void Init(GamePlayerInfo info, Vector3 pos)
    {
        m_info = info.Clone();
        m_info.m_pos = pos;
        m_transform.position = pos;
        if ((m_info.m_state & GameDefaultSet.DEAD_STATE) == GameDefaultSet.DEAD_STATE)
        {
            m_fsmMachine.NextState(new MainCharacterDeadState(false));
        }
        string model = m_info.m_modelName;
        if (string.IsNullOrEmpty(model))
        {
            model = SingleInstance<Helpers>.instance.AccordingCareerGetModelName(m_info.m_career);
        }
        SetClothes(model);
    }

    protected override void MeshSetOver()
    {
        base.MeshSetOver();
        SwitchState(m_info.m_state);
        Play(m_fsmMachine.GetState().KindOf(CharacterStateType.DEAD_STATE) ? "Dead" : "Idle");
    }

    void Update()
    {
        m_fsmMachine.Update();
        SingleInstance<DropItemManager>.instance.Reach(m_transform.position, ReachDistance);
        CheckPortal();
    }

    void FixedUpdate()
    {
        SingleInstance<RoleAutoAction.AutoRealize>.instance.FixedUpdate();
    }

    /// <summary>
    /// Walking into a portal of the map asks the server to go through it.
    /// </summary>
    void CheckPortal()
    {
        MapData map = SingleInstance<GameGlobalData>.instance.mapData;
        PortalXmlConfig portals = map.m_mapData == null ? null : map.m_mapData.Get<PortalXmlConfig>();
        if (portals == null || map.m_isChangingMap)
        {
            return;
        }
        foreach (PortalInfo portal in portals.m_data.Values)
        {
            Vector3 d = portal.position - m_transform.position;
            d.y = 0;
            if (d.magnitude <= ReachDistance)
            {
                if (m_portalAsked != portal.id)
                {
                    m_portalAsked = portal.id;
                    c2gs_pre_changemap_at_transport msg = new c2gs_pre_changemap_at_transport();
                    msg.transport_id = portal.id;
                    SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_pre_changemap_at_transport);
                }
                return;
            }
        }
        m_portalAsked = 0;
    }

    /// <summary>
    /// The joystick's direction on the screen walks the character that way on the ground.
    /// </summary>
    void JoyMove(Vector3 dir)
    {
        if (dir == Vector3.zero)
        {
            Stop();
            return;
        }
        MoveTo(new Vector3(dir.x, 0, dir.y));
    }

    /// <summary>
    /// Walks in a direction (on the ground plane) until stopped or turned.
    /// </summary>
    public void MoveTo(Vector3 dir)
    {
        CharacterState<CharacterStateType, MainCharacterController> state = m_fsmMachine.GetState();
        dir.y = 0;
        if (!state.IsCanMove())
        {
            // A walk asked for during a cast follows it.
            if (state.KindOf(CharacterStateType.SKILL_STATE))
            {
                m_moveDir = dir.normalized;
                m_fsmMachine.SetNextState(new MainCharacterMoveState());
            }
            return;
        }
        m_moveDir = dir.normalized;
        MainCharacterMoveState move = state as MainCharacterMoveState;
        if (move != null)
        {
            move.Turn();
        }
        else
        {
            m_fsmMachine.NextState(new MainCharacterMoveState());
        }
    }

    /// <summary>
    /// Stops walking; the stop is reported to the server.
    /// </summary>
    public void Stop()
    {
        m_fsmMachine.SetNextState(null);
        if (m_fsmMachine.GetState().KindOf(CharacterStateType.MOVE_STATE))
        {
            m_fsmMachine.NextState(new MainCharacterIdleState());
        }
    }

    /// <summary>
    /// The character stands somewhere else: its data and the player's say so. (Only a move
    /// writes the player's position, so a server reply naming where the next map puts him keeps
    /// it until that map loads.)
    /// </summary>
    public void SetPos(Vector3 pos)
    {
        m_transform.position = pos;
        m_info.m_pos = pos;
        SingleInstance<GameGlobalData>.instance.playerData.m_info.m_pos = pos;
    }

    /// <summary>
    /// Server time in milliseconds, the time stamp of requests.
    /// </summary>
    public static long Now
    {
        get { return MonoSingleInstanceDontDestroy<WinMain>.instance.ServerTime; }
    }

    /// <summary>
    /// Tells the server the character walks from where it is toward next, reaching it after
    /// seconds.
    /// </summary>
    public void SendMove(Vector3 next, float seconds)
    {
        c2gs_player_move msg = new c2gs_player_move();
        int x, y, z;
        Vector3SCChange.C2S(m_transform.position, out x, out y, out z);
        msg.pos_x = x;
        msg.pos_y = y;
        msg.pos_z = z;
        msg.time = Now;
        Vector3SCChange.C2S(next, out x, out y, out z);
        msg.pos_infos = new pos_info();
        msg.pos_infos.x = x;
        msg.pos_infos.y = y;
        msg.pos_infos.z = z;
        msg.pos_infos.time = msg.time + (long)(seconds * 1000);
        SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_player_move);
    }

    public void SendStop()
    {
        c2gs_player_stop_move msg = new c2gs_player_stop_move();
        int x, y, z;
        Vector3SCChange.C2S(m_transform.position, out x, out y, out z);
        msg.pos_x = x;
        msg.pos_y = y;
        msg.pos_z = z;
        msg.time = Now;
        SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_player_stop_move);
    }

    /// <summary>
    /// Casts a skill of the wheel (slot index) on the selected target: the request goes out, the
    /// skill's cooldown starts and shows on its button, and the character plays the cast; the
    /// server's effects of this cast (same time stamp) show when it launches.
    /// </summary>
    public void Skill(Skill skill, int index)
    {
        if (m_fsmMachine.GetState().KindOf(CharacterStateType.DEAD_STATE))
        {
            return;
        }
        SkillDef def = skill.GetInfo();
        MessageCharacterController target = SingleInstance<GameGlobalData>.instance.m_seleteChatacter;
        long time = Now;
        c2gs_use_skill msg = new c2gs_use_skill();
        msg.skill_id = def.m_id;
        msg.target_id = target == null ? 0 : target.m_info.m_ID;
        msg.time = time;
        SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_use_skill);

        skill.UseSucceed(m_info.m_attackSpeedPer);
        float cd = (def.m_cd == 0 ? 1000 : def.m_cd) / 1000f * m_info.m_attackSpeedPer;
        SingleInstance<UIEventManager>.instance.OnEvent<int, float>(UIEventEnum.SkillUse, index, cd);
        SingleInstance<SkillUseCheckManager>.instance.Use(m_info.m_ID, def.m_id, time);
        m_fsmMachine.NextState(new MainCharacterSkillState(def, target, time));
    }

    public override void Alive()
    {
        m_info.m_state &= ~GameDefaultSet.DEAD_STATE;
        m_info.m_HP = m_info.m_maxHP;
        SingleInstance<GameGlobalData>.instance.playerData.m_info.m_HP = m_info.m_HP;
        SingleInstance<UIEventManager>.instance.OnEvent<int, int>(UIEventEnum.MainHeadHpInfoChange, m_info.m_HP, m_info.m_maxHP);
        m_fsmMachine.NextState(new MainCharacterIdleState());
    }

    public override void OnPushMove(long casterID, Vector3 targetPos, int skillID)
    {
        Teleport(MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(targetPos.x, targetPos.z));
    }

    public override void OnSkillMove(Vector3 targetPos, int skillID)
    {
        Teleport(MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(targetPos.x, targetPos.z));
    }

    /// <summary>
    /// A hit shows only while the character stands or walks; casting goes on.
    /// </summary>
    public override void OnHit(long casterID)
    {
        if (m_fsmMachine.GetState().KindOf(CharacterStateType.IDLE_STATE))
        {
            Play("Hit");
        }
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
    /// Killed: auto fighting and routes stop and the revive choice opens.
    /// </summary>
    public override void OnDead(long casterID)
    {
        if (m_fsmMachine.GetState().KindOf(CharacterStateType.DEAD_STATE))
        {
            return;
        }
        m_info.m_HP = 0;
        m_info.m_state |= GameDefaultSet.DEAD_STATE;
        RoleAutoAction.AutoRealize auto = SingleInstance<RoleAutoAction.AutoRealize>.instance;
        if (auto.AutoMoveState)
        {
            auto.StopFindWay();
        }
        MainCharacterDeadState dead = new MainCharacterDeadState(true);
        m_fsmMachine.NextState(dead);
        CommonHint.m_autoSend = true;
        dead.Send();
    }

    public override void Teleport(Vector3 pos)
    {
        if (m_fsmMachine.GetState().KindOf(CharacterStateType.MOVE_STATE))
        {
            m_fsmMachine.NextState(new MainCharacterIdleState());
        }
        if (m_agent != null)
        {
            m_agent.Warp(pos);
        }
        SetPos(pos);
    }
}
