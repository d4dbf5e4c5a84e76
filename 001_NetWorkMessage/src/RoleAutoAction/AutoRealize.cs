/*
 * Drives the main character's automatic behaviour: routing across maps and along NavMesh paths,
 * approaching a target to cast, auto fighting with rotating skills, picking up drops, drinking
 * potions, and selling or decomposing equipment. FixedUpdate is the per-step driver once Work is
 * set. Each step it checks arrival, steers toward the next path corner, re-targets skill
 * approaches, runs the fight loop and, once per second, the potion check. BeginFindWay starts a
 * route; for another map it searches portal graphs into SelectWay, and FindNextWay then walks that
 * route one leg at a time. Routes end in StopFindWay, which resets the shared movement state and
 * fires the one-shot stop callback. Timers count down by Time.fixedDeltaTime, so they assume one
 * call per physics step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SingleInstance;
using UIDefine;
using UnityEngine;
using CommonEnum;
using Scene;

namespace RoleAutoAction
{
    /// <summary>
    /// Singleton whose constructor reads TransdoorsDefManager and SceneEventManager, so those must
    /// be ready before the first instance access; the main character may still be absent then and
    /// is picked up later.
    /// </summary>
    public class AutoRealize : SingleInstance<AutoRealize>
    {
        /// <summary>
        /// Signature of the callback passed to BeginFindWay; StopFindWay invokes it at most once
        /// and then clears it.
        /// </summary>
        public delegate void OnStopFindWayEvent();

        /// <summary>
        /// Master switch set through Work; while false, FixedUpdate does nothing.
        /// </summary>
        bool m_bWork = false;
        /// <summary>
        /// One path object is reused for every route: SetAutoMoveEndPos overwrites it, StopFindWay
        /// clears it, and NavPath exposes this same instance.
        /// </summary>
        NavMeshPath m_navPath = null;
        MainCharacterController m_mainRole = null;
        /// <summary>
        /// True while a route is being walked; it is set when a path calculates successfully or
        /// when FindNextWay resumes a route.
        /// </summary>
        bool m_bAutoMove = false;
        bool m_bAutoFight = false;
        /// <summary>
        /// Current destination. Its targetUUID is compared with the current map id to tell same-map
        /// routes from cross-map ones, and AutoMoveCheak measures arrival against its targetPos.
        /// </summary>
        AutoTarget m_autoTarget = null;
        /// <summary>
        /// Final point of the current path; NextPoint falls back to it once every corner is used.
        /// </summary>
        Vector3 m_endPos = Vector3.zero;
        /// <summary>
        /// Waypoint currently steered toward; reset to zero when a route stops.
        /// </summary>
        Vector3 m_currentPos = Vector3.zero;
        /// <summary>
        /// Index into m_navPath.corners of the waypoint held in m_currentPos; it keeps growing past
        /// the last corner, where NextPoint returns m_endPos instead.
        /// </summary>
        int m_nextPos = 0;
        /// <summary>
        /// True while the route is still crossing maps through the portals in SelectWay.
        /// </summary>
        bool m_findMap = false;
        public ShoesUse_Type m_useType = ShoesUse_Type.None;
        public int m_useId = 0;
        public int line_id = 0;
        public OnStopFindWayEvent m_OnStopFindWay = null;
        bool bSkillAuto; // 自动使用技能攻击状态
        public bool bClickAutoMove;
        /// <summary>
        /// Cast range handed to AutoAttackBySkill; AutoMoveCheak fires the attack once within this
        /// range minus 1.5 units.
        /// </summary>
        int cm_Distance;
        /// <summary>
        /// Skill slot AutoUseSkill tries next, cycling from 0 to 5.
        /// </summary>
        int UseSkillIndex;
        Skill autoskill;
        /// <summary>
        /// Pet types checked before casting a type 4 skill; either pet being present blocks the
        /// cast.
        /// </summary>
        int petType1 = 1;
        int petType2 = 2;

        /// <summary>
        /// Caches the main character if it already exists. It then preloads the portal config of
        /// every destination map named in TransdoorsDefManager, keyed by map id, so SerchMapNode
        /// can usually avoid loading files mid-search. Duplicate destination ids keep the first
        /// loaded config.
        /// </summary>
        public AutoRealize()
        {
            if (MainCharacter.GetInstance() != null)
            {
                if (MainCharacter.instance.m_control != null)
                {
                    m_mainRole = MainCharacter.instance.m_control;
                }
            }
            m_navPath = new NavMeshPath();
            m_xmlConfigDic = new Dictionary<int,XmlConfigMap>();
            foreach (KeyValuePair<int,TransdoorsDef> v in SingleInstance<TransdoorsDefManager>.instance.data)
            {
                XmlConfigMap m = new XmlConfigMap();
                    m.LoadFile("Xml/"+v.Value.m_desMapId.ToString());
                    if (!m_xmlConfigDic.ContainsKey(v.Value.m_desMapId))
                    {
                        m_xmlConfigDic.Add(v.Value.m_desMapId, m);
                    }
            }

            // The PosionControl scene event sets m_bCloseControl, which suspends AutoUseDrug while
            // true.
            SceneEventManager.instance.AddEvent<bool>(SceneEventEnum.PosionControl, StopControl);
        }


        /// <summary>
        /// Drops the pending stop callback so the next StopFindWay notifies nobody.
        /// </summary>
        public void ClearOnStopFindWay()
        {
            m_OnStopFindWay = null;
        }
        private bool m_bCloseControl = false;
        void StopControl(bool b)
        {
            m_bCloseControl = b;
        }

        /// <summary>
        /// Cross-map route found by SerchMapNode. Each key is a map id to enter, and its value is
        /// the portal position in the map before it. Entries are added in travel order, and the
        /// first enumerated entry is taken as the next portal to walk to.
        /// </summary>
        Dictionary<int, Vector3> SelectWay = new Dictionary<int, Vector3>(); 
        /// <summary>
        /// Starts a route to m_autoTarget. On the same map it goes straight to the target position;
        /// otherwise a depth-first search from the current map's portals fills SelectWay and the
        /// character walks to the first portal. Example: from map 1, with a door to map 2 and a
        /// door in map 2 to target map 3, SelectWay becomes {2: door in map 1, 3: door in map 2},
        /// and movement starts toward the door in map 1. If no chain of doors reaches the target, a
        /// localized message is shown and the route stops.
        /// </summary>
        void SerchMap()
        {
            if (m_autoTarget.targetUUID.Equals(GameGlobalData.instance.mapData.m_mapID))
            {
                SetAutoMoveEndPos(m_autoTarget.targetPos);
            }
            else
            {
                // bFindWay is the search's stop flag; it must start false or SerchMapNode would
                // return at once.
                bFindWay = false;
                m_findMap = true;
                List<PortalInfo> protals = new List<PortalInfo>(GameGlobalData.instance.mapData.m_mapData.Get<PortalXmlConfig>().m_data.Values);
                List<int> havefind = new List<int>();
                Dictionary<int, Vector3> findlist = new Dictionary<int, Vector3>();
                // The current map counts as visited, so no door leading back here is followed.
                havefind.Add(GameGlobalData.instance.mapData.m_mapID);
                SerchMapNode(protals, havefind, findlist);
                havefind = null;
                if (SelectWay.Count > 0)
                {
                    List<KeyValuePair<int, Vector3>> keys = new List<KeyValuePair<int, Vector3>>(SelectWay);
                    SetAutoMoveEndPos(keys[0].Value);
                }
                else
                {
                    UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(950035));
                    StopFindWay();
                }  
            }
        }

        /// <summary>
        /// Depth-first search over portals. For each portal of the map being examined, its
        /// TransdoorsDef gives the destination map. An unvisited destination either completes the
        /// path or is searched recursively with copies of the visited list and of the path extended
        /// by that portal; the copies keep sibling branches from seeing each other's steps. The
        /// first match ends the whole search through bFindWay, so the route is the first one found
        /// in portal order, not necessarily the one with the fewest hops. Portals without a
        /// TransdoorsDef entry are ignored.
        /// </summary>
        void SerchMapNode(List<PortalInfo> protal, List<int> havefind, Dictionary<int, Vector3> findlist)
        {
            foreach (PortalInfo t in protal)
            {
                // Another branch already reached the target, so this loop unwinds without
                // searching further.
                if (bFindWay)
                {
                    break;
                }
                TransdoorsDef m_data = SingleInstance<TransdoorsDefManager>.instance.GetDataByID(t.id);

                if (m_data != null)
                {
                    Dictionary<int, Vector3> keypairs = new Dictionary<int, Vector3>(findlist);
                    int mapid = m_data.m_desMapId;
                    if (!havefind.Contains(mapid))
                    {   
                        // The target map is reached: the path so far plus this portal becomes
                        // SelectWay.
                        if (mapid == m_autoTarget.targetUUID)
                        {
                            keypairs.Add(mapid, t.position);
                            SelectWay = new Dictionary<int, Vector3>(keypairs);
                            bFindWay = true;
                            break;
                        }
                        else  
                        {
                            // Marks this destination map as visited for the recursive branch only.
                            List<int> happened = new List<int>(havefind.ToArray());
                            foreach (PortalInfo ts in protal)
                            {
                                happened.Add(m_data.m_desMapId);
                            }
                            Dictionary<int, Vector3> tuplelist = new Dictionary<int, Vector3>(findlist);
                            tuplelist.Add(mapid, t.position);
                            XmlConfigMap m_configmap;
                            // Prefers the config preloaded in the constructor and otherwise loads
                            // the map file on demand; the on-demand result is not stored in
                            // m_xmlConfigDic.
                            m_xmlConfigDic.TryGetValue(mapid, out m_configmap);
                            if (m_configmap == null)
                            {
                                m_configmap = new XmlConfigMap();
                                m_configmap.LoadFile("Xml/" + mapid.ToString());
                            }
                            // Maps without portal data are dead ends and are not searched.
                            if (m_configmap.Get<PortalXmlConfig>() != null && m_configmap.Get<PortalXmlConfig>().m_data != null && m_configmap.Get<PortalXmlConfig>().m_data.Values.Count>0)
                            {
                                SerchMapNode(new List<PortalInfo>(m_configmap.Get<PortalXmlConfig>().m_data.Values), happened, tuplelist);
                            }
                            happened = null;
                            tuplelist = null;
                        }
                    }
                    keypairs = null;
                }
            }
            havefind = null;
            findlist = null;
        }

        public bool Work
        {
            set
            {
                m_bWork = value;
            }
        }

        public bool AutoMoveState
        {
            get
            {
                return m_bAutoMove;
            }
        }

        public bool AutoFightState
        {
            get
            {
                return m_bAutoFight;
            }
        }

        /// <summary>
        /// True while a cross-map route is active; cleared when the last leg heads for the final
        /// position or when the route stops.
        /// </summary>
        public bool FindMapState
        {
            get
            {
                return m_findMap;
            }
        }

        public NavMeshPath NavPath
        {
            get
            {
                return m_navPath;
            }
        }

        public AutoTarget Target
        {
            get
            {
                return m_autoTarget;
            }
        }

        Dictionary<int, XmlConfigMap> m_xmlConfigDic;

        /// <summary>
        /// Search radius passed to GetNear when picking a new enemy; BeginAutoFight overwrites it,
        /// with 15 as its default.
        /// </summary>
        float m_tourRange = 10;
        /// <summary>
        /// Countdown in seconds to the next auto skill attempt; AutoUseSkill resets it from the
        /// cast skill's animation time.
        /// </summary>
        float skilltime = 0.7f;
        /// <summary>
        /// Countdown to the next potion check; FixedUpdate resets it to 1 second.
        /// </summary>
        float fAutousegoodstime = 1f;
        /// <summary>
        /// Countdown to the next automatic sell or decompose pass; AutoFight resets it to 5
        /// seconds.
        /// </summary>
        float fAutoequipItemtime = 5.0f;

        /// <summary>
        /// Starts a route to target and replaces the stop callback, so passing none also discards a
        /// previously registered one. A null target is ignored and leaves the current route and
        /// callback untouched.
        /// </summary>
        public void BeginFindWay(AutoTarget target, OnStopFindWayEvent onStopFindWay = null)
        {
            if (target == null)
            {
                return;
            }
            if (onStopFindWay != null)
            {
                m_OnStopFindWay = onStopFindWay;
            }
            else
            {
                m_OnStopFindWay = null;
            }
            m_autoTarget = target;  
            // Old corners are cleared first so nothing reads the previous route while the new one
            // is built.
            m_navPath.ClearCorners();     
            if (!target.targetUUID.Equals(GameGlobalData.instance.mapData.m_mapID))
            {
                // Any previous cross-map route is discarded before searching again.
                SelectWay.Clear();
                SerchMap();  
            }
            else
            {
                SetAutoMoveEndPos(target.targetPos);
            }
        }

        /// <summary>
        /// Turns auto fight and auto pickup on or off together, and ftourRang becomes the enemy
        /// search radius. Turning it on during a route cancels that route, firing its stop
        /// callback. Turning it off halts the character and forgets the drop being collected. The
        /// UI button is synced in both cases.
        /// </summary>
        public void BeginAutoFight(bool bAuto = true, float ftourRang = 15f)
        {
            m_bAutoFight = bAuto;
            bAutoPickup = bAuto;
            m_tourRange = ftourRang;
            if (bAuto && m_bAutoMove)
            {
                StopFindWay();
                m_mainRole.Stop();
            }
            if (!bAuto)
            {
                m_mainRole.Stop();
                m_CurrentDropTarget = null;
            }
            RightButton.SetAutoFightButtonState(bAuto);
        }

        /// <summary>
        /// Ends any route. It hides the route UI and clears the movement, cross-map, click-move and
        /// skill-approach state. If the task router is enabled, it is told the route was broken
        /// off. Finally the stop callback fires once. The callback takes no arguments, so it runs
        /// the same way after arrival and after a failed path.
        /// </summary>
        public void StopFindWay()
        {
            UIEventManager.instance.OnEvent<bool>(UIEventEnum.FindWayShow, false);
            m_bAutoMove = false;
            m_findMap = false;
            SelectWay.Clear();
            m_navPath.ClearCorners();
            m_currentPos = Vector3.zero;
            bClickAutoMove = false;
            bSkillAuto = false;
            if (SingleInstance<TaskAutoRoute>.instance.enabled)
            {
                UIEventManager.instance.OnEvent(UIEventEnum.TaskFindWayBreakOff);
            }
            if (m_OnStopFindWay != null)
            {
                m_OnStopFindWay();
                m_OnStopFindWay = null;
            }

        }

        /// <summary>
        /// Advances a cross-map route by one leg. With two or more entries left, the first is
        /// dropped and the character heads for the next portal. With one entry left, it heads for
        /// that portal while still off the target map, and otherwise for the final target position.
        /// In the SerchMap example, {3: door in map 2} remains after the first leg, so movement
        /// goes to that door; once on map 3, the next call walks to targetPos. With no route in
        /// progress it stops and marks the current drop as done.
        /// </summary>
        public void FindNextWay()
        {
            if (SelectWay.Count > 0)
            {
                m_bAutoMove = true;
            }
            if (m_bAutoMove)
            {
                // 当次寻路未完成 //
                if (SelectWay.Count > 1)
                {
                    // Still mid-route, so the cross-map flag stays set.
                    m_findMap = true;
                    List<KeyValuePair<int, Vector3>> keys = new List<KeyValuePair<int, Vector3>>(SelectWay);
                    SelectWay.Remove(keys[0].Key);
                    keys.RemoveAt(0);
                    SetAutoMoveEndPos(keys[0].Value);
                }
                // 自动前往其他地图 //
                else if (SelectWay.Count > 0 && !m_autoTarget.targetUUID.Equals(GameGlobalData.instance.mapData.m_mapID))
                {
                    List<KeyValuePair<int, Vector3>> keys = new List<KeyValuePair<int, Vector3>>(SelectWay);
                    SetAutoMoveEndPos(keys[0].Value);
                }
                else
                {
                    m_findMap = false;
                    SetAutoMoveEndPos(m_autoTarget.targetPos);
                }
            }
            else
            {
                StopFindWay();
                if (bAutoPickup && m_CurrentDropTarget != null)
                {
                    m_CurrentDropTarget.PickOver = true;
                }
            }
        }

        /// <summary>
        /// Starts a skill approach. Autoattack then chases the selected character each step, and
        /// AutoMoveCheak raises Auto_Attack once within dis minus 1.5 units; for dis 5 that is 3.5
        /// units.
        /// </summary>
        public void AutoAttackBySkill(int dis)
        {
            bSkillAuto = true; cm_Distance = dis;
        }

        /// <summary>
        /// Recomputes m_navPath from the character to v with area mask 255 (the first eight areas)
        /// and starts walking it from corner 0. The route UI appears only for plain routing, not
        /// for skill approaches, pickups or click moves. On failure, a skill approach halts the
        /// character, the current drop is marked done so AutoFight moves on from it, and the route
        /// stops. Returns whether a path was found.
        /// </summary>
        bool SetAutoMoveEndPos(Vector3 v)
        {
            if (MainCharacter.GetInstance()!=null)
            {
                if (MainCharacter.instance.m_control!= null)
                {
                    m_mainRole = MainCharacter.instance.m_control;
                }
            }
            bool ret = NavMesh.CalculatePath(m_mainRole.transform.localPosition, v, 255, m_navPath);
            if (ret)
            {
                m_bAutoMove = true;
                m_endPos = v;
                m_nextPos = 0;
                // Corner 0 of a Unity path is the start position, so the first UpdateAutoMove
                // check is normally already in reach and steers toward corner 1.
                NextPoint();
                if(!bSkillAuto && !bAutoPickup && !bClickAutoMove)
                    UIEventManager.instance.OnEvent<bool>(UIEventEnum.FindWayShow, true);
                return true;
            }
            else
            {
                if (bSkillAuto)
                    m_mainRole.Stop();
                if (bAutoPickup && m_CurrentDropTarget != null)
                {
                    m_CurrentDropTarget.PickOver = true;
                }
                StopFindWay();
                return false;
            }

        }

        /// <summary>
        /// Loads the waypoint at m_nextPos, or the end position once past the last corner; does
        /// nothing unless a route is active.
        /// </summary>
        void NextPoint()
        {
            if (m_bAutoMove)
            {
                if (m_navPath.corners.Length > m_nextPos)
                {
                    m_currentPos = m_navPath.corners[m_nextPos];
                }
                else
                {
                    m_currentPos = m_endPos;
                }
            }
        }

        /// <summary>
        /// Steers only at waypoints. When the character is within 0.4 units (full 3D distance) of
        /// the current waypoint and its state allows moving, the index advances and the character
        /// gets the unit direction toward the next waypoint. Between waypoints no new command is
        /// issued, and stopping at the end is left to AutoMoveCheak.
        /// </summary>
        void UpdateAutoMove()
        {
            if (m_bAutoMove)
            {
                float fDis = Vector3.Distance(m_mainRole.transform.localPosition, m_currentPos);
                if (fDis < 0.4f && m_mainRole.m_fsmMachine.GetState().IsCanMove())
                {
                    m_nextPos++;
                    NextPoint();
                    Vector3 vec = m_currentPos - m_mainRole.transform.localPosition;
                    vec.Normalize();
                    Vector3 dir = vec;
                    m_mainRole.MoveTo(dir);
                }
            }
        }

        /// <summary>
        /// Decides when a route ends, measuring against m_autoTarget.targetPos rather than the
        /// current waypoint. Click moves stop within 0.1 units regardless of map. A skill approach
        /// raises Auto_Attack once within cm_Distance minus 1.5 units on the target map, then stops
        /// re-targeting while the route continues. Otherwise arrival means within 0.5 units for
        /// pickups or 1.5 for plain routes, and only on the target map, so legs on other maps never
        /// end here.
        /// </summary>
        void AutoMoveCheak()
        {
            if (m_bAutoMove)
            {
                float distance = 0;
                if (bAutoPickup)
                {
                    distance = 0.5f;
                } else
                {
                    distance = 1.5f;
                }
                // Only x and z are compared, so height differences are ignored in these two
                // checks.
                Vector2 MianCharacterPos = new Vector2(m_mainRole.transform.localPosition.x, m_mainRole.transform.localPosition.z);
                Vector2 EndPos = new Vector2(m_autoTarget.targetPos.x, m_autoTarget.targetPos.z);
                if (bClickAutoMove)
                {
                    if (Vector2.Distance(MianCharacterPos,EndPos) <= 0.1f)
                    {
                        StopFindWay();
                        m_mainRole.Stop();
                    }
                    return;
                }

                else if (bSkillAuto && Vector3.Distance(m_mainRole.transform.localPosition,m_autoTarget.targetPos)<= cm_Distance-1.5f && m_autoTarget.targetUUID.Equals(GameGlobalData.instance.mapData.m_mapID))
                {
                    GameSpace.GameEventManager.instance.OnEvent(GameEventEnum.Auto_Attack);
                    bSkillAuto = false;
                }
                else if (Vector2.Distance(MianCharacterPos, EndPos) <= distance && m_autoTarget.targetUUID.Equals(GameGlobalData.instance.mapData.m_mapID))
                {
                    if (SingleInstance<TaskAutoRoute>.instance.enabled)
                    {
                        UIEventManager.instance.OnEvent(UIEventEnum.TaskFindWayFinish);
                    }
                    if (bAutoPickup && m_CurrentDropTarget != null)
                    {
                        m_CurrentDropTarget.PickOver = true;
                    }
                    StopFindWay();
                    m_mainRole.Stop();
                }
            }
        }

        /// <summary>
        /// While a skill approach is active, takes the selected character's current position on
        /// this map as the new target and recalculates the path every fixed step, so the route
        /// follows a moving target. With nothing selected, the approach is dropped.
        /// </summary>
        void Autoattack()
        {
            if (bSkillAuto)
            {
                m_navPath.ClearCorners();
                if (GameGlobalData.instance.m_seleteChatacter != null)
                {
                    m_autoTarget = new AutoTarget(GameGlobalData.instance.mapData.m_mapID, GameGlobalData.instance.m_seleteChatacter.transform.position);
                    SetAutoMoveEndPos(m_autoTarget.targetPos);
                } else
                {
                    bSkillAuto = false;
                }
            }
        }

        /// <summary>
        /// 自动战斗
        /// </summary>
        void AutoFight()
        {
            // One auto-fight step, skipped while the character is dead. The order is: yield to a
            // pending non-death state or joystick input, run the 5-second sell/decompose timer,
            // finish or start a pickup, acquire an enemy, then cast once the skill timer has run
            // out. A pickup in progress returns early, so no enemy is chosen or attacked until
            // that drop is collected or marked done.
            if (m_bAutoFight)
            {
                if (!m_mainRole.m_fsmMachine.GetState().KindOf(CharacterStateType.DEAD_STATE))
                {
                    // && binds tighter than ||, so joystick input alone is enough to skip the
                    // step.
                    if (m_mainRole.m_fsmMachine.GetNextState() != null && !m_mainRole.m_fsmMachine.GetNextState().KindOf(CharacterStateType.DEAD_STATE) || SingleInstance<Helpers>.instance.m_isJoykeyPress)
                    {
                        return;
                    }
                    if (fAutoequipItemtime > 0)
                    {
                        fAutoequipItemtime = fAutoequipItemtime - Time.fixedDeltaTime;
                    }
                    else
                    {
                        AutoSendGoods();
                        fAutoequipItemtime = 5f;
                    }
                    //自动拾取
                    if (bAutoPickup && m_mainRole.m_fsmMachine.GetState().IsCanMove())
                    {
                        // Drop still pending: a route to it is started only when not already
                        // moving, and the step then waits.
                        if (m_CurrentDropTarget != null && !m_CurrentDropTarget.IsSend && !m_CurrentDropTarget.PickOver)
                        {
                            if (!m_bAutoMove)
                            {
                                m_autoTarget = new AutoTarget(GameGlobalData.instance.mapData.m_mapID, m_CurrentDropTarget.Pos);
                                BeginFindWay(m_autoTarget);
                            }
                            return;
                        }
                        else
                        {
                            // Otherwise the candidate stack is rebuilt, and its top is taken if
                            // the previous drop is finished.
                            CheckDropItems();
                            if (targetsPos.Count > 0)
                            {
                                if (m_CurrentDropTarget == null || m_CurrentDropTarget.IsSend || m_CurrentDropTarget.PickOver)
                                {
                                    m_CurrentDropTarget = targetsPos.Pop();
                                    m_autoTarget = new AutoTarget(GameGlobalData.instance.mapData.m_mapID, m_CurrentDropTarget.Pos);
                                    BeginFindWay(m_autoTarget);
                                    return;
                                }
                            }
                        }
                    }

                    //自动寻敌
                    if (GameGlobalData.instance.m_seleteChatacter == null || GameGlobalData.instance.m_seleteChatacter.Info.m_HP <= 0)
                    {
                        // No living selection. While the task auto process has a task target, the
                        // nearest matching monster within m_tourRange is chosen; otherwise the
                        // nearest monster of any kind.
                        if (SingleInstance<TaskAutoProcess>.instance.enabledTask && SingleInstance<TaskAutoProcess>.instance.taskTarget != null)
                        {
                            GameGlobalData.instance.m_seleteChatacter = SingleInstance<MonsterManager>.instance.GetNear(m_mainRole.transform.localPosition, m_tourRange, SingleInstance<TaskAutoProcess>.instance.taskTarget);
                        }
                        else
                        {
                            GameGlobalData.instance.m_seleteChatacter = SingleInstance<MonsterManager>.instance.GetNear(m_mainRole.transform.localPosition, m_tourRange);
                        }

                        // Without a monster, special copy maps fall back to the nearest player;
                        // elsewhere the step ends.
                        if (GameGlobalData.instance.m_seleteChatacter == null)
                        {
                            if (SceneHelper.s_currentMapType == Map_Type.SpecialCopy)
                            {
                                GameGlobalData.instance.m_seleteChatacter = SingleInstance<PlayerManager>.instance.GetNear(m_mainRole.transform.localPosition, m_tourRange);
                            }
                            else
                            {
                                return;
                            }
                        }
                        // The new selection is broadcast so other systems track it.
                        SceneEventManager.instance.OnEvent<MessageCharacterController>(SceneEventEnum.SeleteCharacterChange, GameGlobalData.instance.m_seleteChatacter);
                    }
                    // skilltime gates casts. It stays at or below zero when a slot is skipped, so
                    // the next step tries the next slot at once.
                    if (skilltime > 0)
                    {
                        skilltime = skilltime - Time.fixedDeltaTime;
                        return;
                    }
                    AutoUseSkill();
                }
                
            }
        }

        /// <summary>
        /// Tries one skill slot per call, then moves on to the next. A slot is cast only if it
        /// holds a skill, MP covers its cost, and its cooldown is exactly 0. Type 2 skills also
        /// need their m_autoJudge buff to be absent, and type 4 skills need no pet of either pet
        /// type. After a cast, skilltime becomes m_animatingCD × m_attackSpeedPer × 0.001; for
        /// example, 800 and 1.0 give a 0.8 s wait.
        /// </summary>
        void AutoUseSkill()
        {
            autoskill = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_skill.GetSlotSkill(UseSkillIndex);
            if (autoskill != null)
            {
                if (autoskill != null && autoskill.GetInfo().m_mp <= m_mainRole.Info.m_MP)
                {
                    if (autoskill.GetCD().Equals(0f))
                    {
                        if (autoskill.GetInfo().m_type.Equals(2))
                        {
                            if (!SingleInstance<MainCharacterBuffs>.instance.HaveBuff(autoskill.GetInfo().m_autoJudge))
                            {
                                m_mainRole.Skill(autoskill, UseSkillIndex);
                                skilltime = autoskill.GetInfo().m_animatingCD * SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_attackSpeedPer * 0.001f;
                            }

                        }
                        else if (autoskill.GetInfo().m_type.Equals(4))
                        {
                            if (!SingleInstance<PetManager>.instance.HavePet(petType1) && !SingleInstance<PetManager>.instance.HavePet(petType2))
                            {
                                m_mainRole.Skill(autoskill, UseSkillIndex);
                                skilltime = autoskill.GetInfo().m_animatingCD * SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_attackSpeedPer * 0.001f;
                            }
                        }
                        else
                        {
                            skilltime = autoskill.GetInfo().m_animatingCD * SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_attackSpeedPer * 0.001f;
                            m_mainRole.Skill(autoskill, UseSkillIndex);
                        }
                    }
                }
            }
            // Index 5 wraps to 0, giving six slots in rotation.
            if (UseSkillIndex < 5)
            {
                UseSkillIndex++;
            }
            else
            {
                UseSkillIndex = 0;
            }
        }

        /// <summary>
        /// Runs once per second from FixedUpdate and is suspended while m_bCloseControl is set. HP
        /// and MP are handled the same way. Below the configured percentage of the maximum (for
        /// example, HpLine 30 with maxHP 1000 means below 300), the configured potion is used if it
        /// is in the bag. If it is not in the bag, an eligible drug is chosen instead and sent to
        /// the server as the new quick slot item, but nothing is drunk until a later check finds
        /// it.
        /// </summary>
        void AutoUseDrug()
        {
            if (m_bCloseControl)
            {
                return;
            }
            if (!bAutoUseGoods)
            {
                float m_hpline = SingleInstance.SingleInstance<GameGlobalData>.instance.settingData.HpLine / 100f;
                float m_mpline = SingleInstance.SingleInstance<GameGlobalData>.instance.settingData.MpLine / 100f;
                if (m_mainRole.Info.m_HP < m_mainRole.Info.m_maxHP * m_hpline && !m_mainRole.m_fsmMachine.GetState().KindOf(CharacterStateType.DEAD_STATE))
                {
                    Item useitem = null;
                    int selectId = SingleInstance<GameGlobalData>.instance.settingData.DrinkHpId;
                    useitem = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageItemByConID(selectId);

                    if (useitem != null)
                    {
                        // Skipped while the character has the buff whose id is the item's
                        // m_param1.
                        if (!SingleInstance<MainCharacterBuffs>.instance.HaveBuff(useitem.info.m_param1))
                        {
                            bAutoUseGoods = true;
                            UseGoods(useitem);
                        }
                    }
                    if (useitem == null)
                    {
                        List<Item> equipList = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageTypeItem(ITEM_TYPE.DRUG_ITEM);
                        // HP candidates are drug items with Autodrink 1 that the character's level
                        // allows, one per ItemID, sorted with Helpers.Compare; the first becomes
                        // the new choice.
                        List<Item> itemlists = equipList.FindAll(x => x.Autodrink.Equals(1));
                        List<Item> itemlistss = new List<Item>();
                        foreach (Item item in itemlists)
                        {
                            if (!itemlistss.Exists(x=>x.ItemID.Equals(item.ItemID)))
                            {
                                if (SingleInstance<GameGlobalData>.instance.playerData.m_info.m_level >= item.EquipLevel)
                                {
                                    itemlistss.Add(item);
                                }
                            }
                        }
                        itemlistss.Sort(Helpers.Compare);
                        if (itemlistss.Count!=0)
                        {
                            SingleInstance<GameGlobalData>.instance.settingData.DrinkHpId = itemlistss[0].ItemID;
                            useitem = itemlistss[0];
                            // Registers the choice in quick slot index 1.
                            ProtoNetWorkMessage.c2gs_quick_item_change  req1 = new ProtoNetWorkMessage.c2gs_quick_item_change();
                            req1.index = 1;
                            req1.value = useitem.ItemID;
                            SingleInstance<MapServer>.instance.Send(req1, ProtoNetWorkMessage.GameCode.cmd_c2gs_quick_item_change);

                        }
                    }
                }
                if (m_mainRole.Info.m_MP < m_mainRole.Info.m_maxMP * m_mpline && !m_mainRole.m_fsmMachine.GetState().KindOf(CharacterStateType.DEAD_STATE))
                {
                    Item useitem = null;
                    int selectId = SingleInstance<GameGlobalData>.instance.settingData.DrinkMpId;
                    useitem = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageItemByConID(selectId);

                    if (useitem != null)
                    {
                        if (!SingleInstance<MainCharacterBuffs>.instance.HaveBuff(useitem.info.m_param1))
                        {
                            bAutoUseGoods = true;
                            UseGoods(useitem);
                        }
                    }
                    if (useitem == null)
                    {
                        List<Item> equipList = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageTypeItem(ITEM_TYPE.DRUG_ITEM);
                        // MP candidates use Autodrink 3 and quick slot index 3.
                        List<Item> itemlists = equipList.FindAll(x => x.Autodrink.Equals(3));
                        List<Item> itemlistss = new List<Item>();
                        foreach (Item item in itemlists)
                        {
                            if (!itemlistss.Exists(x => x.ItemID.Equals(item.ItemID)))
                            {
                                if (SingleInstance<GameGlobalData>.instance.playerData.m_info.m_level >= item.EquipLevel)
                                {
                                    itemlistss.Add(item);
                                }
                            }
                        }
                        itemlistss.Sort(Helpers.Compare);
                        if (itemlistss.Count != 0)
                        {
                            SingleInstance<GameGlobalData>.instance.settingData.DrinkMpId = itemlistss[0].ItemID;
                            useitem = itemlistss[0];
                            ProtoNetWorkMessage.c2gs_quick_item_change req1 = new ProtoNetWorkMessage.c2gs_quick_item_change();
                            req1.index = 3;
                            req1.value = useitem.ItemID;
                            SingleInstance<MapServer>.instance.Send(req1, ProtoNetWorkMessage.GameCode.cmd_c2gs_quick_item_change);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stop flag for SerchMapNode, set when the target map is reached.
        /// </summary>
        bool bFindWay = false;
        /// <summary>
        /// Drop being collected; IsSend or PickOver on it means it is finished and a new one may be
        /// popped.
        /// </summary>
        DropItems.DropItem m_CurrentDropTarget = null;
        /// <summary>
        /// Candidate drops rebuilt by CheckDropItems; Pop returns the most recently pushed one.
        /// </summary>
        Stack<DropItems.DropItem> targetsPos = new Stack<DropItems.DropItem>();
        /// <summary>
        /// Rebuilds targetsPos from the scene's drops. When the bag is full it returns before
        /// clearing, so the previous candidates stay. A drop qualifies when it is between 0.8 and
        /// 10 units away, can be picked, and is neither sent nor picked over. Its category must
        /// then be enabled in the local pickup settings, with equipment checked per quality.
        /// Equipment whose quality is none of the five listed is always taken.
        /// </summary>
        private void CheckDropItems()
        {
            if (Helpers.BagIsFull(1))
            {
                return;
            }
            targetsPos.Clear();
            if(SingleInstance<DropItemManager>.instance.Dic.Count > 0)
            {
                var x = SingleInstance<DropItemManager>.instance.Dic.Count;
                if (!x.Equals(targetsPos.Count))
                {
                    foreach (KeyValuePair<long, DropItems.DropItem> drop in SingleInstance<DropItemManager>.instance.Dic)
                    {
                        if (targetsPos.Contains(drop.Value))
                        {
                            continue;
                        }
                        if (Vector3.Distance(m_mainRole.transform.localPosition, drop.Value.Pos) > 10f || Vector3.Distance(m_mainRole.transform.localPosition, drop.Value.Pos) < 0.8f)
                        {
                            continue;
                        }
                        if (!drop.Value.CanPick)
                        {
                            continue;
                        }
                        if (drop.Value.IsSend)
                        {
                            continue;
                        }
                        if (drop.Value.PickOver)
                        {
                            continue;
                        }
                        switch (drop.Value.itemDef.m_type)
                        {
                            case (int)ITEM_TYPE.DRUG_ITEM:
                                if (SingleInstance<LocallySaveFile>.instance.DrugPickup)
                                {
                                    targetsPos.Push(drop.Value);
                                }
                                break;
                            case (int)ITEM_TYPE.VALUABLES_ITEM:
                                if (SingleInstance<LocallySaveFile>.instance.PropPickup)
                                {
                                    targetsPos.Push(drop.Value);
                                }
                                break;
                            case (int)ITEM_TYPE.MONEY_ITEM:
                                if (SingleInstance<LocallySaveFile>.instance.MoneyPickup)
                                {
                                    targetsPos.Push(drop.Value);
                                }
                                break;
                            case (int)ITEM_TYPE.EQUIP_ITEM:
                                switch (drop.Value.itemDef.m_quality)
                                {
                                    case (int)Item_Quality.White:
                                        if (SingleInstance<LocallySaveFile>.instance.EquWhitePickup)
                                        {
                                            targetsPos.Push(drop.Value);
                                        }
                                        break;
                                    case (int)Item_Quality.Green:
                                        if (SingleInstance<LocallySaveFile>.instance.EquGreenPickup)
                                        {
                                            targetsPos.Push(drop.Value);
                                        }
                                        break;
                                    case (int)Item_Quality.Blue:
                                        if (SingleInstance<LocallySaveFile>.instance.EquBluePickup)
                                        {
                                            targetsPos.Push(drop.Value);
                                        }
                                        break;
                                    case (int)Item_Quality.Purple:
                                        if (SingleInstance<LocallySaveFile>.instance.EquPurplePickup)
                                        {
                                            targetsPos.Push(drop.Value);
                                        }
                                        break;
                                    case (int)Item_Quality.Gold:
                                        if (SingleInstance<LocallySaveFile>.instance.EquGoldPickup)
                                        {
                                            targetsPos.Push(drop.Value);
                                        }
                                        break;
                                    default:
                                        targetsPos.Push(drop.Value);
                                        break;
                                }
                                break;
                            default:
                                if (SingleInstance<LocallySaveFile>.instance.OtherPickup)
                                {
                                    targetsPos.Push(drop.Value);
                                }
                                break;
                        }
                    }
                
                }
            
            }
            

        }

        /// <summary>
        /// Set together with auto fight; routes started while it is on use the tighter 0.5-unit
        /// arrival radius and show no route UI.
        /// </summary>
        bool bAutoPickup = false;
        bool bAutoUseGoods = false;
        void AutoPickUp()
        {
            CheckDropItems();

            if (targetsPos.Count > 0)
            {
                if (m_CurrentDropTarget == null || m_CurrentDropTarget.IsSend || m_CurrentDropTarget.PickOver)
                {
                    m_CurrentDropTarget = targetsPos.Pop();
                    m_autoTarget = new AutoTarget(GameGlobalData.instance.mapData.m_mapID, m_CurrentDropTarget.Pos);
                    BeginFindWay(m_autoTarget);
                }
            }
        }

        /// <summary>
        /// Asks the server to use one unit of the item from its bag slot.
        /// </summary>
        void UseGoods(Item item)
        {
            if (item == null)
            {
                UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, string.Format("[{0}]已使用完", item.Name));
                return;
            }
            ProtoNetWorkMessage.c2gs_use_item req2 = new ProtoNetWorkMessage.c2gs_use_item();
            req2.index = item.PackagePos;
            req2.num = 1;
            SingleInstance<MapServer>.instance.Send(req2, ProtoNetWorkMessage.GameCode.cmd_c2gs_use_item);
        }


        float pickuptime = 10;
        /// <summary>
        /// Per-step driver, idle until Work is set true. The main character is picked up lazily.
        /// Arrival is checked before steering, so a route ended this step gets no further
        /// direction. The potion timer runs outside AutoFight, so potions are used even when auto
        /// fight is off.
        /// </summary>
        public void FixedUpdate()
        {
            if (!m_bWork)
            {
                return;
            }
            if (m_mainRole == null)
            {
                if (MainCharacter.instance.m_control!=null)
                {
                    m_mainRole = MainCharacter.instance.m_control;
                }
            }
            AutoMoveCheak();
            UpdateAutoMove();
            Autoattack();

            AutoFight();
            fAutousegoodstime -= Time.fixedDeltaTime;
            if (fAutousegoodstime <= 0)
            {
                fAutousegoodstime = 1f;
                AutoUseDrug();
                bAutoUseGoods = false;
            }
        }

        /// <summary>
        /// Every 5 seconds of auto fight, decomposes and then sells bag items by quality when the
        /// local settings enable it. Nothing is sent when the bag holds no equipment. Each entry of
        /// m_DecoList or m_SellList is a quality offset by one, so entry 0 selects quality 1. One
        /// request is sent per quality, listing the bag positions of its items other than honor
        /// items; a quality with no such items sends nothing.
        /// </summary>
        void AutoSendGoods()
        {
            if (SingleInstance<LocallySaveFile>.instance.bSell|| SingleInstance<LocallySaveFile>.instance.bDecompose)
            {

                List<Item> SellList = new List<Item>();
                List<Item> equipList = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageTypeItem(ITEM_TYPE.EQUIP_ITEM);
                if (equipList.Count<= 0)
                {
                    return;
                }
                if (SingleInstance<LocallySaveFile>.instance.bDecompose)
                {
                    
                    for (int i = 0; i < SingleInstance<LocallySaveFile>.instance.m_DecoList.Count; i++)
                    {
                        SellList.Clear();
                        List<Item> itemlist = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageQualityItem((CommonEnum.Item_Quality)SingleInstance<LocallySaveFile>.instance.m_DecoList[i] + 1);
                        itemlist.ForEach(
                         delegate(Item x)
                         {
                             if (x.GetItemType != ITEM_TYPE.HONOR_ITEM)
                             {
                                 SellList.Add(x);
                             }
                         });
                        if (SellList.Count <= 0)
                        {
                            continue;
                        }
                        ProtoNetWorkMessage.c2gs_equip_decompose req = new ProtoNetWorkMessage.c2gs_equip_decompose();
                        for (int j = 0; j < SellList.Count; j++)
                        {
                            req.index.Add(SellList[j].PackagePos);
                        }
                        SingleInstance<MapServer>.instance.Send(req, ProtoNetWorkMessage.GameCode.cmd_c2gs_equip_decompose);

                    }
                }
                if (SingleInstance<LocallySaveFile>.instance.bSell)
                {
                    for (int i = 0; i < SingleInstance<LocallySaveFile>.instance.m_SellList.Count; i++)
                    {
                        SellList.Clear();
                        List<Item> itemlist = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageQualityItem((CommonEnum.Item_Quality)SingleInstance<LocallySaveFile>.instance.m_SellList[i] + 1);
                        itemlist.ForEach(
                         delegate(Item x)
                         {
                             if (x.GetItemType != ITEM_TYPE.HONOR_ITEM)
                             {
                                 SellList.Add(x);
                             }
                         });
                        if (SellList.Count <= 0)
                        {
                            continue;
                        }
                        ProtoNetWorkMessage.c2gs_bag_sell_items req = new ProtoNetWorkMessage.c2gs_bag_sell_items();
                        for (int j = 0; j < SellList.Count; j++)
                        {
                            ProtoNetWorkMessage.sell_item_info info = new ProtoNetWorkMessage.sell_item_info();
                            // Sell requests carry each item's full stack count.
                            info.index = (int)SellList[j].PackagePos;
                            info.num = (int)SellList[j].number;
                            req.sell_infos.Add(info);
                        }
                        SingleInstance<MapServer>.instance.Send(req, ProtoNetWorkMessage.GameCode.cmd_c2gs_bag_sell_items);
                    }
                }
            }
        }
    }
}
