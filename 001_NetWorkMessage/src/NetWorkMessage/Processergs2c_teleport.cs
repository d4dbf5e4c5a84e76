/*
 * Handles teleport, scene-change preparation, copy-map progress and completion, rescue chat and
 * activity-map entry messages. The pre-transfer, pre-leave and activity handlers share one
 * pattern. They store the target map id and a position from SceneInfo.GetRealVec built on the
 * converted x and z, and then call a SceneHelper.ChangeSceneBy method, in that order. The copy-map
 * handlers branch on SceneHelper.s_currentMapType, sending counts and completion to special-copy,
 * tower or general copy data, and ignore team tower. The other processors are nested inside
 * Processergs2c_teleport.
 */
using ProtoNetWorkMessage;
using UnityEngine;
using SingleInstance;
using DebugTools = UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_teleport : ProcesserBase<gs2c_teleport,Processergs2c_teleport>
    {
        public const  int ID = 14019;
     
        public Processergs2c_teleport():base()
        {
        }
     
        public override void process()
        {
            DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
            // Nothing happens when no unit has this id.
            CharacterBase character = SingleInstance<CharacterManager>.instance.GetCharacter(m_ProtoObj.id);
            if (character != null)
            {
                // Only the x and z of the converted position reach GetRealVec, which builds the
                // final point; the converted y is not used.
                character.Teleport(MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(
                    Vector3SCChange.S2C(m_ProtoObj.pos_x,m_ProtoObj.pos_y,m_ProtoObj.pos_z).x,
                    Vector3SCChange.S2C(m_ProtoObj.pos_x,m_ProtoObj.pos_y,m_ProtoObj.pos_z).z));
                // Everything below applies only when the teleported id belongs to the main
                // character.
                if (m_ProtoObj.id == MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_ID)
                {
                    // The effect is parented to the main character with unit scale and zero local
                    // offset, so it sits on the character and moves with it.
                    ParticleSystemBase mBase = SingleInstance<EffectManager>.instance.Play<ParticleSystemBase>("chuansong_buff");
                    mBase.transform.parent = MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.transform;
                    mBase.transform.localScale = Vector3.one;
                    mBase.transform.localPosition = Vector3.zero;
                    // Auto-pick and task auto-processing are stopped together, but only when
                    // auto-pick is enabled.
                    if (SingleInstance<AutoPick>.instance.enabled)
                    {
                        SingleInstance<AutoPick>.instance.Stop();
                        SingleInstance<TaskAutoProcess>.instance.Stop();
                    }
                    {
                        // Only ShoesUse_Type.Task reacts here, by setting Task.startUseFlyshoes
                        // and calling Task.Keep(0). Every other type goes straight to the reset
                        // below.
                        switch (SingleInstance<RoleAutoAction.AutoRealize>.instance.m_useType)
                        {
                            case ShoesUse_Type.Task:
                                {
                                    Task.startUseFlyshoes = true;
                                    Task.Keep(0);
                                    break;
                                }
                        }
                    }
                    // The use type and id are reset after every main-character teleport, whatever
                    // the type was.
                    SingleInstance<RoleAutoAction.AutoRealize>.instance.m_useType = ShoesUse_Type.None;
                    SingleInstance<RoleAutoAction.AutoRealize>.instance.m_useId = 0;
                }
            }
        }   
   
        public class Processergs2c_pre_transfer_shoes : ProcesserBase<gs2c_pre_transfer_shoes,Processergs2c_pre_transfer_shoes>
        {
            public const  int ID = 12040;
     
            public Processergs2c_pre_transfer_shoes():base()
            {
            }
     
            public override void process()
            {
                int laveMapId = SingleInstance<GameGlobalData>.instance.mapData.m_mapID;
                DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
                // The target map id and the position from GetRealVec are stored before
                // ChangeSceneByShoes is called.
                SingleInstance<GameGlobalData>.instance.mapData.m_mapID = m_ProtoObj.map_data_id;
                SingleInstance<GameGlobalData>.instance.playerData.m_info.m_pos =
                    MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(
                    Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, m_ProtoObj.z).x,
                    Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, m_ProtoObj.z).z);
                SceneHelper.ChangeSceneByShoes();
            }
        }
     
        public class Processergs2c_pre_transfer_item : ProcesserBase<gs2c_pre_transfer_item,Processergs2c_pre_transfer_item>
        {
            public const  int ID = 12042;
     
            public Processergs2c_pre_transfer_item():base()
            {
            }
     
            public override void process()
            {
                DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
                // Unlike the shoes handler, this one also sets m_isChangingMap. It does so before
                // storing the map and position and calling ChangeSceneByReel.
                SingleInstance<GameGlobalData>.instance.mapData.m_isChangingMap = true;
                SingleInstance<GameGlobalData>.instance.mapData.m_mapID = m_ProtoObj.map_data_id;
                SingleInstance<GameGlobalData>.instance.playerData.m_info.m_pos = MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, m_ProtoObj.z).x, Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, m_ProtoObj.z).z);
                SceneHelper.ChangeSceneByReel();
            }
        }
        public class Processergs2c_copy_monster_count : ProcesserBase<gs2c_copy_monster_count, Processergs2c_copy_monster_count>
        {
            public const int ID = 13021;
            public Processergs2c_copy_monster_count()
                : base()
            {
            }
            public override void process()
            {
                DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
                // Where a count goes depends on the type of map the player is in now.
                switch (SceneHelper.s_currentMapType)
                {
                    case CommonEnum.Map_Type.SpecialCopy:
                        {
                            // In a special copy the count goes to SpecialCopyData, and the
                            // progress event carries the count's type.
                            SingleInstance<SpecialCopyData>.instance.UpdateNumber(m_ProtoObj.type, m_ProtoObj.count);
                            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.UpdateSpeicalCopyProgess, m_ProtoObj.type);
                        } break;
                    case CommonEnum.Map_Type.Tower:
                        {
                            // Tower maps send the count to CurrentPurgatoryData and raise the
                            // purgatory progress event with the type.
                            SingleInstance<CurrentPurgatoryData>.instance.UpdateNumber(m_ProtoObj.type, m_ProtoObj.count);
                            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatoryProgressUpdate, m_ProtoObj.type);
                        } break;
                    // Team tower counts are ignored.
                    case CommonEnum.Map_Type.TeamTower:
                        {
                        } break;
                    default:
                        {
                            // Other map types store the count under its type, so type 2 with count
                            // 5 sets m_NumberNow[2] to 5. The refresh event that follows carries
                            // no data.
                            SingleInstance<CopyMapManager>.instance.m_NumberNow[m_ProtoObj.type] = m_ProtoObj.count;
                            {
                                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.CopyMap_RefreshNumber);
                            }

                        } break;
                }
            }
        }
        public class Processergs2c_copy_complete : ProcesserBase<gs2c_copy_complete,Processergs2c_copy_complete>
        {
            public const int ID = 13022;
            public Processergs2c_copy_complete()
                : base()
            {
            }
            public override void process()
            {
                DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
                switch (SceneHelper.s_currentMapType)
                {
                    case CommonEnum.Map_Type.TeamTower:
                        {
                        }
                        break;
                    case CommonEnum.Map_Type.SpecialCopy:
                        {
                            // Special copies and the default case both queue Over through
                            // TimeTaskManager.AddTask with a 2f delay argument, so CopyMap_Over
                            // fires later, not at once.
                            SingleInstance<TimeTaskManager>.instance.AddTask(Over, 2f);
                        } break;
                    case CommonEnum.Map_Type.Tower:
                        { 
                        
                            // DekaronSuccess runs at once, while DelayFunction is queued with
                            // 1.8f. The handle AddTask returns is kept in
                            // EndlessPurgatoryManager.delay.
                            SingleInstance<EndlessPurgatoryManager>.instance.DekaronSuccess();
                            SingleInstance<EndlessPurgatoryManager>.instance.delay = SingleInstance<TimeTaskManager>.instance.AddTask(DelayFunction, 1.8f,null);
                        } break;
                    default:
                        {

                            SingleInstance<TimeTaskManager>.instance.AddTask(Over, 2f);
                        } break;
                }
            }
            /// <summary>
            /// Closes every panel, reopens UIMain, shields all UI and then opens
            /// UIPurgatorySuccess. The object parameter matches the callback shape that AddTask is
            /// given.
            /// </summary>
            void DelayFunction(object o)
            {
                SingleInstance<UIManager>.instance.CloseAllUI();
                SingleInstance<UIManager>.instance.OpenUI<UIMain>(PanelShowStyle.Nomal);
                MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.ShieldAllUI(true);
                SingleInstance<UIManager>.instance.OpenUI<UIPurgatorySuccess>(PanelShowStyle.Nomal);
            }
            public void Over(object o)
            {
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.CopyMap_Over);
            }
        }
        public class Processergs2c_pre_leave_copy_map : ProcesserBase<gs2c_pre_leave_copy_map,Processergs2c_pre_leave_copy_map>
        {
            public const int ID = 13020;
            public Processergs2c_pre_leave_copy_map()
                : base()
            {
            }
            public override void process()
            {
                DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
                // The copy_id is stored as the map id, the position is stored, and
                // ChangeSceneByLeaveCopy is called. After that, the HP and MP events are raised
                // with the stored player info values.
                SingleInstance<GameGlobalData>.instance.mapData.m_isChangingMap = true;
                SingleInstance<GameGlobalData>.instance.mapData.m_mapID = m_ProtoObj.copy_id;
                SingleInstance<GameGlobalData>.instance.playerData.m_info.m_pos = MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, m_ProtoObj.z).x, Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, m_ProtoObj.z).z);
                
                SceneHelper.ChangeSceneByLeaveCopy();
                GamePlayerInfo info = SingleInstance<GameGlobalData>.instance.playerData.m_info;
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.MainHeadHpInfoChange, info.m_HP,info.m_maxHP);
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.MainHeadMpInfoChange, info.m_MP,info.m_maxMP);

            }
        }
        public class Processergs2c_chat_rescue : ProcesserBase<gs2c_chat_rescue, Processergs2c_chat_rescue>
        {
            public const int ID = 15008;
            public Processergs2c_chat_rescue()
                : base()
            {
            }
            public override void process()
            {
                DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
                // Rescue messages are added and shown only while the CampKill setting in
                // LocallySaveFile is on; otherwise they are dropped.
                if (SingleInstance<LocallySaveFile>.instance.CampKill)
                {
                    SingleInstance<CampKillData>.instance.Add(m_ProtoObj);
                    SingleInstance<UIManager>.instance.OpenUI<UICampKillTips>(PanelShowStyle.Nomal);
                }


            }
        }
        public class Processergs2c_pre_enter_map_activity : ProcesserBase<gs2c_pre_enter_map_activity,Processergs2c_pre_enter_map_activity>
        {
            public const  int ID = 31002;
     
            public Processergs2c_pre_enter_map_activity():base()
            {
            }
     
            public override void process()
            {
                DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
                // The daily activity panel is closed first. Then the map id, position and scene
                // change follow the same order as in the pre-transfer handlers.
                SingleInstance<UIManager>.instance.Close<UIDailyActivity>();
                SingleInstance<GameGlobalData>.instance.mapData.m_mapID = m_ProtoObj.map_data_id;
                SingleInstance<GameGlobalData>.instance.playerData.m_info.m_pos = MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, m_ProtoObj.z).x, Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, m_ProtoObj.z).z);
                SceneHelper.ChangeSceneByEnterActivityMap();

            }
        }

    }
}
