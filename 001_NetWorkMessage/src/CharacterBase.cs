/*
 * Keeps a character's model, overhead name bar, wing, navigation agent and status effects in line
 * with the property and state values that arrive for it. SetClothes loads the model. The base
 * class then calls back into SetClothesOver and MeshSetOver, which set up the name bar, the mesh
 * event listener, the scale, the wing and a NavMeshAgent. After that, ChangeStates takes each
 * property update as a type code and a long value. It writes the value into m_info and, for the
 * main character, also into GameGlobalData. It then notifies UI, team, camp, guild, VIP and
 * analytics managers. State-flag updates go through SwitchState, which turns each effect on or off
 * through StateClick only when its bit changes.
 */
using UnityEngine;
using System;
using UnityCommon;
using Common.Events;
using Common.Pool;
using Common.Pool.Unity;
using CommonEnum;
using ProtoNetWorkMessage;
using LitJson;
using Common.Event;
using SingleInstance;
using Scene;

public abstract class CharacterBase : GameUnitBase<PlayerMeshControl, GamePlayerInfo>
{
    #region 获取数据
    /// <summary>
    /// When false, CreateWing does nothing, so no wing is shown even when m_info.m_wings is set.
    /// </summary>
    public bool m_showWing = true;
    public bool mMainCharacter = false;//是否是主角 

    public bool isCharacter = false;//是否是角色
    public abstract void Alive();
    #endregion


    public UIBind m_bind;
    /// <summary>
    /// Optional callback that MeshSetOver invokes first, before the agent and colour setup run.
    /// </summary>
    public Action m_meshSetOver;

    /// <summary>
    /// Added lazily in MeshSetOver the first time the mesh finishes, and reused on later mesh
    /// loads.
    /// </summary>
    public UnityEngine.NavMeshAgent m_agent;
    public Wing m_wing; 
    #region 特效播放
    /// <summary>
    /// Effect instances are kept so that the matching "off" call can destroy them; each is null
    /// while its state is inactive.
    /// </summary>
    private ParticleSystemBase m_shieldEffect; 
    private ParticleSystemBase m_skillCrazyEffect; 
    private ParticleSystemBase m_paralysisEffect; 
    private ParticleSystemBase m_ImmobilizedEffect;//定身特效
    private ParticleSystemBase m_SilenceEffect;//沉默特效

    /// <summary>
    /// Each flag records the last state SwitchState applied for one bit, so StateClick can detect
    /// transitions and avoid spawning duplicate effects.
    /// </summary>
    public bool m_isParalysis = false; //麻痹
    public bool m_isPosion = false; //中毒
    public bool m_isPK = false;  //PK
    public bool m_isShield = false; //施法
    public bool m_isVIP = false; //VIP
    public bool m_isInvisible = false; //隐身
    public bool m_isTeamLeader = false;//队长
    public bool m_isAttackChange = false; //变色
    public bool m_isCrazy = false;//狂暴
    public bool m_isImmobilized = false;//定身
    public bool m_isSilence = false;//沉默
    #endregion
    protected CharacterBase()
        : base()
    {

    }

    protected override void Awake()
    {
        base.Awake();
        // Every character is moved onto the character layer as soon as it wakes, before any model
        // is loaded.
        gameObject.layer = LayerDefault.CharacterLayer;
    }

    /// <summary>
    /// 设置装备
    /// </summary>
    /// <param name="name"></param>
    public void SetClothes(string name)
    {
        // Loading is asynchronous through the base class; SetClothesOver receives whether it
        // succeeded.
        InitResource(name, SetClothesOver);
    }

    /// <summary>
    /// 设置
    /// </summary>
    /// <param name="complete"></param>
    public virtual void SetClothesOver(bool complete)
    {
        // The head bind, event listener, scale and wing are set up only on success. m_dir below is
        // set either way.
        if (complete)
        {
            // For example, the object type and ID give names like "<type>_1234", which keeps
            // instances distinguishable in the hierarchy.
            transform.name = String.Format("{0}_{1}", m_info.m_objType, m_info.m_ID);
            transform.parent = PoolManager.instance.root;


            CreateBindHead();

            m_meshController.AddEventListener(OnEvent);

            // Scales the model uniformly by m_info.m_scale; for example, a scale of 1.5 gives
            // (1.5, 1.5, 1.5).
            m_meshController.gameObject.transform.localScale = new Vector3(m_info.m_scale, m_info.m_scale, m_info.m_scale);
            // The wing needs the mesh controller to find its wing bone, so it is created only
            // after the mesh is in place.
            CreateWing();
        }
        // Records the facing at load time as the character's direction, even when loading failed.
        m_info.m_dir = transform.forward;
    }

    /// <summary>
    /// 设置动作属性
    /// </summary>
    /// <param name="name"></param>
    /// <param name="b"></param>
    public void SetAnimator(string name, bool b)
    {
        // The animation helpers below silently do nothing until a mesh controller exists.
        if (m_meshController)
        {
            m_meshController.SetBool(name, b);
        }
    }

    public void SetAnimator(string name, int i)
    {
        if (m_meshController)
        {
            m_meshController.SetInt(name, i);
        }
    }

    public void SetSpeed(float f)
    {
        if (m_meshController)
        {
            m_meshController.SetSpeed(f);
        }
    }
    //播放动作
    public void Play(string name, int layer = 0, float time = 0)
    {
        if (m_meshController)
        {
            m_meshController.Play(name, layer, time);
        }
    }


    public virtual void Destroy()
    {
        // Guards against being called on an already-destroyed Unity object; DestroyImmediate
        // removes it in the same frame rather than at frame end.
        if (this != null && gameObject != null)
        {
            GameObject.DestroyImmediate(gameObject);
        }
    }



    public void PlayHurt()
    {
        // The effect is positioned and set to remove itself only when the mesh has a hit bone.
        // Otherwise it is left wherever EffectManager placed it.
        ParticleSystemBase ps = EffectManager.instance.Play<ParticleSystemBase>("hurt_blood", 1);

        if (ps != null && m_meshController != null && m_meshController.m_hitBone != null)
        {
            ps.gameObject.transform.position = m_meshController.m_hitBone.transform.position;
            ps.AutoRemoveByLoopOnce();
        }
    }


    private void CreateBindHead()
    {
        // Spawns the overhead UI from the pool and parents it to the character so it follows
        // movement.
        m_bind = PoolManager.instance.Spawn<UIBind>("Bind");
        m_bind.transform.parent = this.transform;
        m_bind.SetHUDName(m_info);//暂时放在此处
    }


    /// <summary>
    /// 模型装配完毕
    /// </summary>
    protected override void MeshSetOver()
    {
        if (m_meshSetOver != null)
        {
            // The external callback runs before the agent is added, so it cannot rely on m_agent
            // existing on the first load.
            m_meshSetOver();
        }

        if (m_agent == null)
        {
            // The agent gets zero speed, zero radius and no avoidance, so it does not move the
            // character or push other agents.
            m_agent = gameObject.AddComponent<UnityEngine.NavMeshAgent>();
            m_agent.speed = 0;
            m_agent.radius = 0; 
            m_agent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
        }
        // The scene tint applies only when a scene colour singleton exists, and only to the first
        // SkinnedMeshRenderer found under the mesh.
        if (SceneColorInstance.instance)
        {
            if (m_meshController != null)
            {
                SkinnedMeshRenderer skin = m_meshController.gameObject.GetComponentInChildren<SkinnedMeshRenderer>() as SkinnedMeshRenderer;
                if (skin != null)
                {
                    // Accessing .material gives this renderer its own material instance, so the
                    // tint does not change other characters sharing the asset.
                    skin.material.SetColor("_Color", SceneColorInstance.instance.m_color);
                }
            }
        }
    }

    /// <summary>
    /// 模型事件监听
    /// </summary>
    /// <param name="str"></param>
    protected virtual void OnEvent(string str)
    {

    }

    /// <summary>
    /// 点击
    /// </summary>
    public virtual void OnClick()
    {

    }

    #region 状态检测
    /// <summary>
    /// 切换角色属性
    /// </summary>
    /// <param name="type">属性类型</param>
    /// <param name="data">属性值</param>
    public void ChangeStates(int type, long data,bool isMainCharacter)
    {
        // Picks main-character UI events or selected-target UI events up front; the cases below
        // use these for MP, level, max HP and VIP updates.
        UIEventEnum hp = isMainCharacter ? UIEventEnum.MainSelfHp : UIEventEnum.OtherUITargetHpChange;
        UIEventEnum mp = isMainCharacter ? UIEventEnum.MainSelfMp : UIEventEnum.OtherUITargetMpChange;
        UIEventEnum level = isMainCharacter ? UIEventEnum.MainSelfLevel : UIEventEnum.OtherUITargetLevelChange;
        UIEventEnum vip = isMainCharacter ? UIEventEnum.MainSelfVIP : UIEventEnum.OtherUITargetVIPChange;

        // Cases that return skip the MainPlayerPropertyChange broadcast at the end of the method.
        // Cases that break, and unknown type codes, reach it when isMainCharacter is true.
        switch ((Property_Type)type)
        {
            case Property_Type.Hp:
                // The long value is cast to int here and in the other cases, so values outside the
                // int range wrap.
                m_info.m_HP = (int)data;
                if (isMainCharacter)
                {
                    // The main character's HP is written both to this unit's info and to the
                    // global player data. The head bar event reads the values back from
                    // MainCharacter.
                    GameGlobalData.instance.playerData.m_info.m_HP = (int)data;
                    //通知主界面更新
                    UIEventManager.instance.OnEvent(UIEventEnum.MainHeadHpInfoChange, MainCharacter.instance.m_control.m_info.m_HP, MainCharacter.instance.m_control.m_info.m_maxHP);
                }
                //如果有队伍,通知队伍管理器更新
                if (isMainCharacter && TeamManager.instance.HaveTeam())
                {
                    // Team members see the change through TeamManager, keyed by the main player's
                    // ID with the raw type and value.
                    TeamManager.instance.ChangeInfo(GameGlobalData.instance.playerData.m_info.m_ID, type, data);
                    TeamManager.instance.UpdateUI();
                }              
                return;
            case Property_Type.Mp:
                m_info.m_MP = (int)data;
                if (isMainCharacter)
                {
                    GameGlobalData.instance.playerData.m_info.m_MP = (int)data;
                }
                //如果是主角或者选中的玩家
                if (isMainCharacter || (GameGlobalData.instance.m_seleteChatacter != null && m_info.m_ID == GameGlobalData.instance.m_seleteChatacter.m_info.m_ID))
                {
                    UIEventManager.instance.OnEvent(mp, m_info.m_MP, m_info.m_maxMP);
                }
                return;
            case Property_Type.Level:

                //人&BOSS公式
                m_info.m_level = (int)data;
                if (m_info.m_objType == OBJECT_TYPE.NTYPE_PLAYER)
                {
                    // The attack speed factor is recomputed on every level change for players. For
                    // example, with attackSpeed 100 and level 10, the denominator is
                    // (100+100)*3+1000 = 1600. The factor is 1/(1+100/1600) ≈ 0.941, so
                    // animationSpeed ≈ 1.0625.
                    m_info.m_attackSpeedPer = 1/(1+ (1.0f*m_info.m_attackSpeed) / ((m_info.m_attackSpeed + m_info.m_level * m_info.m_level) * 3 + 1000));
                    m_info.m_animationSpeed = 1f / m_info.m_attackSpeedPer;
                }
                
                //人物
                if (isMainCharacter)
                {
                    // The gap is measured against the stored global level before it is overwritten
                    // below, so each level gained is reported once. A drop or an unchanged level
                    // reports nothing.
                    int count = (int)data - GameGlobalData.instance.playerData.m_info.m_level;
                    if (count > 0)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            // For example, going from stored level 58 to 62 gives count 4 and lv =
                            // 59, 60, 61, 62. FBLv fires for all four, and FirstTimeExperience
                            // fires for 59 and 60 only, since 61 and 62 are above 60 and not
                            // multiples of 5.
                            int lv = GameGlobalData.instance.playerData.m_info.m_level + i + 1;
                            AllSDKManager.instance.FBLv(lv.ToString());
                            //60级以前每级统计
                            if (lv <= 60)
                            {
                                AllSDKManager.instance.FirstTimeExperience("level_" + lv);
                            }
                            else
                            {
                                //60级以后每5级统计
                                if (lv % 5 == 0)
                                    AllSDKManager.instance.FirstTimeExperience("level_" + (GameGlobalData.instance.playerData.m_info.m_level + i + 1));
                            }

                        }
                    }
                    GameGlobalData.instance.playerData.m_info.m_level = (int)data;
                    // Bag expansion starts at the threshold index implied by the current grid
                    // count. For example, 60 grids gives dis 10 and starting index 2.
                    int dis = GameGlobalData.instance.playerData.m_items.CurGridNum - 50;
                    for (int i = dis / 5; i < Helpers.instance.openBagLv.Count; i++)
                    {
                        // One open-bag request is sent for every remaining threshold the new level
                        // meets, so a large level jump can send several requests in one update.
                        if ((int)data >= Helpers.instance.openBagLv[i])
                        {
                            //自动发送扩展背包
                            c2gs_open_bag _open_bag = new c2gs_open_bag();
                            MapServer.instance.Send(_open_bag, GameCode.cmd_c2gs_open_bag);
                        }
                    }
                    //刷新提示红点
                    UIEventManager.instance.OnEvent(UIEventEnum.BottomReminds, BottomRemindType.Skill, TipsManager.instance.HavCanSkillUp);
                    UIEventManager.instance.OnEvent(UIEventEnum.SkillReminder);
                    ItemManager ItemManager = GameGlobalData.instance.playerData.m_items;
                    var items = ItemManager.GetPackageCareerItem(m_info.m_career);
                    // An equipment tip that is already showing is hidden before new candidates are
                    // checked.
                    if (UIManager.instance.GetUI<UIEquipmentTips>() != null && UIManager.instance.GetUI<UIEquipmentTips>().gameObject != null && UIManager.instance.GetUI<UIEquipmentTips>().gameObject.activeSelf)
                    {
                        UIManager.instance.GetUI<UIEquipmentTips>().Hide();
                    }

                    foreach (Item item in items)
                    {
                        // Only bag items of this career with an equip level at or below the new
                        // level and a nonzero Equipment slot are considered.
                        if (item.EquipLevel <= data && item.Equipment!=0)
                        {
                            var tempItem = GameGlobalData.instance.playerData.m_equips.GetEquipMentItem(GameGlobalData.instance.playerData.m_equips.GetEquipMent(item.Equipment));
                            if (tempItem!=null)
                            {
                                // A tip opens when the bag item has higher Fighting than the
                                // equipped one, no guide is running, and the player meets the
                                // equipped item's level. An empty slot opens a tip with no
                                // comparison item.
                                if (tempItem.Fighting < item.Fighting && !UGuideData.instance.IsGuideIng && GameGlobalData.instance.playerData.m_info.m_level >= tempItem.EquipLevel)
                                {
                                    UIManager.instance.OpenUI<UIEquipmentTips>(PanelShowStyle.Nomal).SetItem(tempItem, item);
                                }
                            }
                            else
                            {
                                UIManager.instance.OpenUI<UIEquipmentTips>(PanelShowStyle.Nomal).SetItem(null, item);
                            }
                        }
                    }
                }

                // The level UI event goes to the main character or the selected character, as in
                // the MP case.
                if (isMainCharacter || (GameGlobalData.instance.m_seleteChatacter != null && m_info.m_ID == GameGlobalData.instance.m_seleteChatacter.m_info.m_ID))
                {
                    UIEventManager.instance.OnEvent(level, m_info.m_level);
                }
                if (isMainCharacter && TeamManager.instance.HaveTeam())
                {
                    TeamManager.instance.ChangeInfo(GameGlobalData.instance.playerData.m_info.m_ID, type, data);
                    TeamManager.instance.UpdateUI();
                }
                return;
            case Property_Type.MpMax:
                // Only max MP changes here; the event still sends the current MP with it so the
                // bar can redraw.
                m_info.m_maxMP = (int)data;
                if (isMainCharacter)
                {
                    GameGlobalData.instance.playerData.m_info.m_maxMP = (int)data;
                }

                if (isMainCharacter || (GameGlobalData.instance.m_seleteChatacter != null && m_info.m_ID == GameGlobalData.instance.m_seleteChatacter.m_info.m_ID))
                {
                    UIEventManager.instance.OnEvent(mp, m_info.m_MP, m_info.m_maxMP);
                }
                return;
            case Property_Type.HpMax:
                // This is the one case that sends the hp event chosen at the top, carrying current
                // and max HP.
                m_info.m_maxHP = (int)data;
                if (isMainCharacter)
                {
                    GameGlobalData.instance.playerData.m_info.m_maxHP = (int)data;
                }

                if (isMainCharacter || (GameGlobalData.instance.m_seleteChatacter != null && m_info.m_ID == GameGlobalData.instance.m_seleteChatacter.m_info.m_ID))
                {
                    //外部调用ui内更新界面
                    UIEventManager.instance.OnEvent(hp, m_info.m_HP, m_info.m_maxHP);
                }
                if (isMainCharacter && TeamManager.instance.HaveTeam())
                {
                    TeamManager.instance.ChangeInfo(GameGlobalData.instance.playerData.m_info.m_ID, type, data);
                    TeamManager.instance.UpdateUI();
                }
                return;
            case Property_Type.Exp:
                if (isMainCharacter)
                {
                    // Experience is tracked only for the main character; other characters'
                    // experience updates are ignored.
                    GameGlobalData.instance.playerData.m_info.m_exp = (int)data;
                    UIEventManager.instance.OnEvent(UIEventEnum.MainPlayerExpChange, data);
                }
                return;
            // The flag value is a bitmask. SwitchState below applies the per-state effects, and
            // the later checks handle the dead bit and bit 5.
            case Property_Type.StateFlag:
                if (isMainCharacter)
                {
                    // This is set to true for any state-flag update of the main character,
                    // whatever bits are present.
                    Helpers.instance.IsApptionDead = true;
                    if ((data & GameDefaultSet.DEAD_STATE) == GameDefaultSet.DEAD_STATE)
                    {
                        if (MainCharacter.instance.m_control && MainCharacter.instance.m_control.m_fsmMachine != null)
                        {
                            Debug.LogError("收到主角死亡状态");
                        }
                    }

                    // The global copy is written before SwitchState, which writes m_info.m_state
                    // for this unit.
                    GameGlobalData.instance.playerData.m_info.m_state = (int)data;
                }
                SwitchState((int)data);

                //角色流程
                if (ChoiceRoleData.instance.b)
                {
                    if ((data & GameDefaultSet.DEAD_STATE) == GameDefaultSet.DEAD_STATE)
                    {
                        if (MainCharacter.instance.m_control && MainCharacter.instance.m_control.m_fsmMachine != null)
                        {
                            CharacterState<CharacterStateType, MainCharacterController> state = MainCharacter.instance.m_control.m_fsmMachine.GetState();
                            if (state != null && state.KindOf(CharacterStateType.DEAD_STATE))
                            {
                                MainCharacterDeadState deadState = state as MainCharacterDeadState;
                                if (deadState != null)
                                {
                                    CommonHint.m_autoSend = true;
                                    Helpers.instance.b_openfirstpay = true;
                                    deadState.Send();
                                }
                            }
                        }

                    }
                    ChoiceRoleData.instance.b = false;
                }
                else if (Helpers.instance.IsChangeMap)
                {
                    // During a map change, a main character that is not yet dead but has the dead
                    // bit is forced into MainCharacterDeadState, and the same Send path runs.
                    // IsChangeMap is cleared only inside this not-dead branch.
                    if (isMainCharacter && !MainCharacter.instance.m_control.m_fsmMachine.GetState().KindOf(CharacterStateType.DEAD_STATE))
                    {
                        if ((data & GameDefaultSet.DEAD_STATE) == GameDefaultSet.DEAD_STATE)
                        {
                            if (MainCharacter.instance.m_control && MainCharacter.instance.m_control.m_fsmMachine != null)
                            {
                                MainCharacter.instance.m_control.m_fsmMachine.NextState(new MainCharacterDeadState(false));


                                CharacterState<CharacterStateType, MainCharacterController> state = MainCharacter.instance.m_control.m_fsmMachine.GetState();
                                if (state != null && state.KindOf(CharacterStateType.DEAD_STATE))
                                {
                                    MainCharacterDeadState deadState = state as MainCharacterDeadState;
                                    if (deadState != null)
                                    {
                                        CommonHint.m_autoSend = true;
                                        Helpers.instance.b_openfirstpay = true;
                                        deadState.Send();
                                    }
                                }
                            }
                        }
                        Helpers.instance.IsChangeMap = false;
                    }
                }

                // Tests bit 5 (value 32) of the flags to set m_bTeamer; for example, data 33 has
                // it and data 1 does not. The head bind then shows the result.
                m_info.m_bTeamer = (data & ((int)Math.Pow(2, 5))) == ((int)Math.Pow(2, 5));
                if (m_bind != null)
                {
                    m_bind.SetTeamerState(m_info.m_ID, m_info.m_bTeamer);
                }
                return;
            case Property_Type.Honor:
                {
                    int oldHonor = m_info.m_honor;
                    m_info.m_honor = (int)data;
                    if (isMainCharacter)
                    {
                        // The gained-honor message shows only for a positive difference; for
                        // example, 120 to 150 announces 30, while a decrease shows nothing.
                        int v = m_info.m_honor - oldHonor;
                        if (v > 0)
                        {
                            UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, string.Format(Helpers.Language(90051), v));
                            UIEventManager.instance.OnEvent(UIEventEnum.MedalReminder);
                        }

                        GameGlobalData.instance.playerData.m_info.m_honor = (int)data;
                        CampManager.instance.m_honor = (int)data;
                    }
                    return;
                }
            case Property_Type.PkState:
                m_info.m_pkState = (int)data;
                if (isMainCharacter)
                {
                    GameGlobalData.instance.playerData.m_info.m_pkState = (int)data;
                }
                //人物pk模式
                if (isMainCharacter)
                {
                    // The numeric PK state is cast straight into MainCharacterPkPattern, so the
                    // server's values must match that enum's members.
                    Helpers.instance.MainPkModel = (MainCharacterPkPattern)m_info.m_pkState;
                    UIEventManager.instance.OnEvent(UIEventEnum.MainPlayerPKStateChange, (int)data);
                }
                return;
            case Property_Type.Pk:
                m_info.m_pkValue = (int)data;
                if (isMainCharacter)
                {
                    GameGlobalData.instance.playerData.m_info.m_pkValue = (int)data;
                    UIEventManager.instance.OnEvent(UIEventEnum.MainPlayerPkValueChange, (int)data);
                }
                // The name colour is refreshed from the PK value for every character, not just the
                // main one.
                m_bind.ChangeNameColorByPkValue(m_info);
                return;
            case Property_Type.Feats:
                if (isMainCharacter)
                {
                    CampManager.instance.m_feats = (int)data;
                }
                break;
            case Property_Type.LeagueId:
                if (isMainCharacter)
                {
                    GuildInfo.instance.Leagueid = (int)data;
                }
                // The league name is looked up from the raw value. The guild reminder event then
                // fires for every character whose league ID changes.
                m_bind.ChangeLeague(GuildInfo.instance.GetLeagueName(data));
                 UIEventManager.instance.OnEvent(UIEventEnum.GuildReminder);
                if (GuildInfo.instance.m_haveGuild && MainCharacter.instance.m_control != null && MainCharacter.instance.m_control.m_bind != null)
                {
                    // When the local player leads the guild, the player's league role is set to 2
                    // and the main character's bind shows the guild name. Otherwise this unit's
                    // role is reset to 0.
                    if (GuildInfo.instance.m_leaderId == Helpers.playerData.m_info.m_ID)
                    {
                        Helpers.playerData.m_info.m_leagueRole = 2;
                        MainCharacter.instance.m_control.m_bind.ChangeLeague(GuildInfo.instance.m_name);
                    }
                    else
                    {
                        m_info.m_leagueRole = 0;
                        m_bind.ChangeLeague(GuildInfo.instance.m_name);
                    }
                }
                break;
            case Property_Type.LeagueDevote:
                // Writes to the guild singleton for any character's update, without checking
                // isMainCharacter.
                GuildInfo.instance.m_fund = (int)data;
                break;
            case Property_Type.MilitaryRank:
                if (isMainCharacter)
                {
                    CampManager.instance.SetMilitary((int)data);
                }
                break;
            case Property_Type.CampID:
                    // Camp is applied to this unit and its name bar for everyone; the camp
                    // selection UI, message and task progress update only for the main character.
                    m_info.m_camp = (int)data;
                    m_bind.SetCamp((int)data);
                if (isMainCharacter)
                {
                    CampManager.instance.m_campID = (int)data;
                    GameGlobalData.instance.playerData.m_info.m_camp = (int)data;
                    UIManager.instance.CloseUI<UISeleteCamp>(PanelShowStyle.CenterScaleBigNomal);
                    UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(950038));
                    TaskManager.instance.CampProgressUpdate((int)data);
                }

                break;
            case Property_Type.VipLevel:
                m_info.VipLevel = (int)data;
                if (isMainCharacter)
                {
                    // Like the level case, each VIP level gained since the stored value is
                    // reported once. For example, 3 to 5 reports "VIP_4" and "VIP_5".
                    int aa = (int)data - GameGlobalData.instance.playerData.VipLevel;
                    if (aa > 0)
                    {
                        for (int i = 0; i < aa; i++)
                        {
                            AllSDKManager.instance.FirstTimeExperience("VIP_" + (GameGlobalData.instance.playerData.VipLevel + i + 1));
                        }
                    }
                    GameGlobalData.instance.playerData.VipLevel = (int)data;
                    CopyMapManager.instance.VipLevelUp((int)data);
                    int num = UnlockFunctionManager.instance.CheckSpecialUnlock();
                    // A nonzero result from the unlock check is treated as a function to announce;
                    // zero means nothing was unlocked.
                    if (!num.Equals(0))
                    {
                        UIEventManager.instance.OnEvent(UIEventEnum.UnLock_Function, num);
                    }
                    UIVipPrepaidBroadcastEvent.instance.OnEvent(VIPBroadcast.Refresh_VipProgess);
                    VIPHelper.instance.VipChange((int)data);
                    ActivityManager.instance.CheckByVip((int)data);
                }

                if (isMainCharacter || (GameGlobalData.instance.m_seleteChatacter != null && m_info.m_ID == GameGlobalData.instance.m_seleteChatacter.m_info.m_ID))
                {
                    UIEventManager.instance.OnEvent(vip, m_info.VipLevel);
                }
                break;
            case Property_Type.TotalTreasure:
                if (isMainCharacter)
                {
                    GameGlobalData.instance.playerData.m_totalGold = (int)data;
                    UIVipPrepaidBroadcastEvent.instance.OnEvent(VIPBroadcast.Refresh_VipProgess);
                }
                break;
            case Property_Type.Speed:
                if (isMainCharacter)
                {
                    // Speed arrives scaled by 100; for example, 350 becomes 3.5. Other characters'
                    // speed updates are ignored.
                    m_info.m_speed = ((int)data) * 0.01f;
                    GameGlobalData.instance.playerData.m_info.m_speed = m_info.m_speed;
                    UIEventManager.instance.OnEvent(UIEventEnum.MainPlayerPropertyChange, GameGlobalData.instance.playerData);
                }
                break;
            case Property_Type.Wing:
                if (isMainCharacter)
                {
                    GameGlobalData.instance.playerData.m_info.m_wings = (int)data;
                    ActivityManager.instance.CheckByWing((int)data);
                }
                // The wing is rebuilt for any character. CreateWing removes any old wing first and
                // does nothing when m_wings is 0.
                m_info.m_wings = (int)data;
                CreateWing();
                break;
            case Property_Type.CopyMapDamage:
                if (isMainCharacter)
                {
                    GuildInfo.instance.m_currentDamage = (int)data;
                    UIEventManager.instance.OnEvent(UIEventEnum.CopyMap_RefreshNumber);
                }
                break;
            case Property_Type.TitleId:
                m_info.m_titleID = (int)data;
                m_bind.SetTitle((int)data);
                if (isMainCharacter)
                {
                    GameGlobalData.instance.playerData.m_info.m_titleID = (int)data;
                    UIEventManager.instance.OnEvent(UIEventEnum.UpdateMineTitle);
                }
                break;
            case Property_Type.EquipStart:
                m_info.m_weaponStart = (int)data;
                // The mesh controller rereads the weapon texture from m_info, so the value must be
                // stored first.
                m_meshController.ChangeWeaponTexture();
                break;
            case Property_Type.LeagueRole:
               // Role updates for the local player's own ID are skipped here; the LeagueId case
               // sets that player's role.
               if (Helpers.playerData.m_info.m_ID != m_info.m_ID)
                {
                    m_info.m_leagueRole = (int)data; 
                    m_bind.ChangeLeague(m_info.m_leagueName);
                }

                break;
        }

        // Reached only by cases that break, and by unknown type codes, for the main character.
        if (isMainCharacter)
        {
            UIEventManager.instance.OnEvent(UIEventEnum.MainPlayerPropertyChange, GameGlobalData.instance.playerData);
        }
    }

    /// <summary>
    /// 切换状态
    /// </summary>
    public virtual void SwitchState(int state)
    {
        // The raw mask is stored first, then every known state bit is checked in turn, so an
        // effect handler can read the full new mask.
        m_info.m_state = state;
        StateClick(state, GameDefaultSet.PARALYSIS_STATE, ref m_isParalysis, Paralysis);
        StateClick(state, GameDefaultSet.SHIELD_STATE, ref m_isShield, Shield);
        StateClick(state, GameDefaultSet.VIP_STATE, ref m_isVIP, VIP);
        StateClick(state, GameDefaultSet.PK_STATE, ref m_isPK, PK);
        StateClick(state, GameDefaultSet.POISON_STATE, ref m_isPosion, Posion); 
        StateClick(state, GameDefaultSet.TEAMLEADER_STATE, ref m_isTeamLeader, TeamLeader); 
        StateClick(state, GameDefaultSet.INVISIBLE_STATE, ref m_isInvisible, Invisible);     
        StateClick(state, GameDefaultSet.ATTACK_COLORCHANGE_STATE, ref m_isAttackChange, AttackColorChange); 
        StateClick(state, GameDefaultSet.SKILL_CRAZY, ref m_isCrazy, SkillCrazy);
        StateClick(state, GameDefaultSet.IMMOBILIZED, ref m_isImmobilized, Immobilized);
        StateClick(state, GameDefaultSet.SILENCE, ref m_isSilence, Silence);
        
    }

    /// <summary>
    /// Only the hit number is shown by default; subclasses can override this to react to the
    /// effect's caster and skill.
    /// </summary>
    public virtual void OtherEffect(role_effect_info ef, long casterID, int skillID)
    {
        if (m_bind != null)
        {
            m_bind.ShowHitNum(ef.effect_type, ef.data);
        }
    }

    public void CreateWing()
    {
        // A wing ID of 0, or m_showWing being false, leaves any existing wing in place; it is
        // neither replaced nor removed.
        if (m_showWing && m_info.m_wings != 0)
        {
            if (m_wing != null)
            {
                GameObject.DestroyImmediate(m_wing.gameObject);
            }
            // The old wing is destroyed before the lookup, so an unknown wing ID ends with no new
            // wing created.
            WingDef wing = WingDefManager.instance.GetDataByID(m_info.m_wings);
            if (wing == null)
            {
                return;
            }
            m_wing = GameUnitCreater.CreateGameUnit<Wing>();
            m_wing.m_resourceName = wing.m_meshName;

            if (m_meshController)
            {
                if (m_meshController.m_wingBone != null)
                {
                    // Uses the mesh's wing bone when present, otherwise the character root.
                    // Without a mesh controller the parent is left unset.
                    m_wing.transform.parent = m_meshController.m_wingBone.transform;
                }
                else
                {
                    m_wing.transform.parent = this.transform;
                }
            }
            m_wing.transform.localPosition = Vector3.zero;
            // The wing is centred on its parent and turned 90 degrees about X.
            m_wing.transform.localRotation = Quaternion.Euler(90, 0, 0);
        }
    }


    //麻痹效果
    protected virtual void Paralysis(bool b)
    {
        if (b)
        {
            // Starting paralysis attaches the effect and swaps the shader on all skinned
            // renderers, including inactive ones. For the main character it also stops joystick
            // and skill input.
            m_paralysisEffect = EffectManager.instance.Play<ParticleSystemBase>("buff_mabi", 1);
            if (m_paralysisEffect != null)
            {
                m_paralysisEffect.LockMesh(this.gameObject);
            }

            SkinnedMeshRenderer[] skins = m_meshController.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>(true);

            if (skins.Length > 0)
            {
                for (int i = 0; i < skins.Length; i++)
                {
                    // Shader.Find is called once per renderer; the effect relies on the named
                    // shader being included in the build.
                    skins[i].material.shader = Shader.Find("Custom/imageTest");
                }
            }


            if (MainCharacter.instance.m_control.m_info.m_ID == m_info.m_ID)
            {
                SceneEventManager.instance.OnEvent(SceneEventEnum.StopJoyControl);
                SceneEventManager.instance.OnEvent(SceneEventEnum.StopSkillControl);
                SceneEventManager.instance.OnEvent(SceneEventEnum.PosionControl, true);
            }
        }
        else
        {
            // Ending paralysis reverses every step: it destroys the effect, restores the other
            // shader and re-enables input for the main character.
            if (m_paralysisEffect != null)
            {
                GameObject.DestroyImmediate(m_paralysisEffect.gameObject);
                m_paralysisEffect = null;
            }

            SkinnedMeshRenderer[] skins = m_meshController.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>(true);

            if (skins.Length > 0)
            {
                for (int i = 0; i < skins.Length; i++)
                {
                    skins[i].material.shader = Shader.Find("Custom/SelfLightDoubleSize");
                }
            }

            if (MainCharacter.instance.m_control.m_info.m_ID == m_info.m_ID)
            {
                SceneEventManager.instance.OnEvent(SceneEventEnum.StartJoyControl);
                SceneEventManager.instance.OnEvent(SceneEventEnum.StartSkillControl);
                SceneEventManager.instance.OnEvent(SceneEventEnum.PosionControl, false);
            }
        }
    }


    //中毒效果
    protected virtual void Posion(bool b)
    {
    }

    /// <summary>
    /// PK效果
    /// </summary>
    /// <param name="b"></param>
    protected virtual void PK(bool b)
    {

    }

    /// <summary>
    /// VIP效果
    /// </summary>
    protected virtual void VIP(bool b)
    {

    }


    //护盾效果
    protected virtual void Shield(bool b)
    {
        // The shield effect is created on the rising edge and destroyed on the falling edge, as
        // StateClick guarantees one call per transition.
        if (b)
        {
            m_shieldEffect = EffectManager.instance.Play<ParticleSystemBase>("fs_gyd_l", 1);
            if (m_shieldEffect != null)
            {
                m_shieldEffect.LockMesh(this.gameObject);
            }
        }
        else
        {
            if (m_shieldEffect != null)
            {
                GameObject.DestroyImmediate(m_shieldEffect.gameObject);
                m_shieldEffect = null;
            }
        }
    }

    /// <summary>
    /// 队长效果
    /// </summary>
    protected virtual void TeamLeader(bool b)
    {

    }

    /// <summary>
    /// 隐身效果
    /// </summary>
    protected virtual void Invisible(bool b)
    {

    }

    /// <summary>
    /// 变色状态
    /// </summary>
    protected virtual void AttackColorChange(bool b)
    {
        
    }

    /// <summary>
    /// 开启狂暴特效
    /// </summary>
    protected virtual void SkillCrazy(bool b)
    {
        if (b)
        {
            m_skillCrazyEffect = EffectManager.instance.Play<ParticleSystemBase>("zs_kbsh", 1);
            if (m_skillCrazyEffect != null)
            {
                m_skillCrazyEffect.LockMesh(this.gameObject);
            }
        }
        else
        {
            if (m_skillCrazyEffect != null)
            {
                GameObject.DestroyImmediate(m_skillCrazyEffect.gameObject);
                m_skillCrazyEffect = null;
            }
        }
    }

    /// <summary>
    /// 开启定身状态
    /// </summary>
    /// <param name="b"></param>
    protected virtual void Immobilized(bool b)
    { 
        if (b)
        {  
            // Immobilization blocks only joystick movement, not skills, and only when this unit is
            // the local player.
            m_ImmobilizedEffect = EffectManager.instance.Play<ParticleSystemBase>("buff_jingu", 1);
            if (m_ImmobilizedEffect != null)
            {
                m_ImmobilizedEffect.LockMesh(this.gameObject);
            }

            if (Helpers.playerData.m_info.m_ID == m_info.m_ID)
            {
                SceneEventManager.instance.OnEvent(SceneEventEnum.StopJoyControl);
            }
        }
        else
        {
            if (m_ImmobilizedEffect != null)
            {
                GameObject.DestroyImmediate(m_ImmobilizedEffect.gameObject);
                m_ImmobilizedEffect = null;
            }
            // Control is restored based on the MainCharacter controller's ID, which the start
            // branch above does not use.
            if (MainCharacter.instance.m_control.m_info.m_ID == m_info.m_ID)
            {
                SceneEventManager.instance.OnEvent(SceneEventEnum.StartJoyControl);
            }
        }
    }

    /// <summary>
    /// 开启沉默状态
    /// </summary>
    /// <param name="b"></param>
    protected virtual void Silence(bool b)
    {
        if (b)
        {
            // Silence blocks only skill input for the main character; movement stays available.
            m_SilenceEffect = EffectManager.instance.Play<ParticleSystemBase>("buff_chenmo", 1);
            if (m_SilenceEffect != null)
            {
                m_SilenceEffect.LockMesh(this.gameObject);
            }

            if (MainCharacter.instance.m_control.m_info.m_ID == m_info.m_ID)
            {
                SceneEventManager.instance.OnEvent(SceneEventEnum.StopSkillControl);
            }
        }
        else
        {
            if (m_SilenceEffect != null)
            {
                GameObject.DestroyImmediate(m_SilenceEffect.gameObject);
                m_SilenceEffect = null;
            }

            if (MainCharacter.instance.m_control.m_info.m_ID == m_info.m_ID)
            {
                SceneEventManager.instance.OnEvent(SceneEventEnum.StartSkillControl);
            }
        }
    }

    /// <summary>
    /// 充值VIP状态时，取消上一个boss的状态
    /// </summary>
    public void CloseAllStateEffect()
    {
        // Turns off the poison, shield and crazy effects directly, without going through
        // SwitchState or StateClick.
        Posion(false);
        Shield(false);
        SkillCrazy(false);

        // These bits are cleared whether or not they were set before.
        m_info.m_state = m_info.m_state & ~GameDefaultSet.POISON_STATE;
        m_info.m_state = m_info.m_state & ~GameDefaultSet.SHIELD_STATE;
    }
    #endregion
    /// <summary>
    /// 状态点击
    /// </summary>
    /// <param name="state">接受到的状态</param>
    /// <param name="def">状态校验</param>
    /// <param name="b">状态bool</param>
    /// <param name="action">改变状态回调</param>
    private void StateClick(int state, int def, ref bool b, Action<bool> action)
    {
        // Handlers fire only on transitions. For example, with the bit set and b false,
        // action(true) runs once; repeated updates with the bit still set do nothing; clearing it
        // runs action(false). A def with several bits counts only when all of them are set.
        if ((state & def) == def)
        {
            if (!b)
            {
                action(true);
            }
            b = true;
        }
        else
        {
            if (b)
            {
                action(false);
            }
            b = false;
        }
    }


    /// <summary>
    /// 在角色头顶特殊显示伤害数字
    /// </summary>
    /// <param name="damage"></param>
    public void OnShowDamage(int damage, bool IsMainCharacter)
    {
        // Does nothing until the name bar has been created by a successful SetClothesOver.
        if (m_bind != null)
        {
            m_bind.ShowHitNum(damage, IsMainCharacter);
        }
    }


    //供子类继承
    public abstract void OnPushMove(long casterID, Vector3 targetPos, int skillID);

    /// <summary>
    /// Subclasses supply the movement, hit, death and effect reactions below; this class never
    /// calls them itself.
    /// </summary>
    public abstract void OnSkillMove(Vector3 targetPos, int skillID);

    public abstract void OnHit(long casterID);

    public abstract void OnAnimationDead(long casterID);

    public abstract void OnShowHitEffect(SkillDef sd);

    public abstract void OnDead(long casterID);

    //添加一个瞬移
    public abstract void Teleport(Vector3 pos);
}
