/*
 * Handles login, role selection, reconnect, enter-game, map change and player-property messages.
 * The login result branches on Game.m_autoLogin. In the auto path, a success sends c2gs_enter_game
 * for ChoiceRoleData.usePlayerId at once, and a failure clears both auto flags and calls
 * RepeatLogin. The reconnect handler sets those same flags on failure before RepeatLogin, which
 * leads into that auto path. ChoiceRoleData holds the shared role list: login, return-to-select
 * and delete results reload it, and create results append to it. The login, role and enter-game
 * result handlers call NetworkHelper.CloseHoldOn first, then write into singleton state and change
 * GameStateMachine state or raise UI events.
 */
using ProtoNetWorkMessage;
using UnityEngine;
using SingleInstance;
using Loader;
using DebugTools = UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_login_ret : ProcesserBase<gs2c_login_ret, Processergs2c_login_ret>
    {
        public const int ID = 25002;

        public Processergs2c_login_ret()
            : base()
        {
        }
        public override void process()
        {
            DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
            // CloseHoldOn runs before any branching, so it happens for success and for every error
            // code.
            NetworkHelper.CloseHoldOn();
            // Processergs2c_reconnect sets this flag when reconnect fails, so that failure is
            // handled here by entering the game directly, without showing role selection.
            if (Game.m_autoLogin)
            {
                if (m_ProtoObj.ret_code == 0)
                {
                    // On success the stored usePlayerId is sent straight back in c2gs_enter_game,
                    // and the role list in this message is not loaded.
                    c2gs_enter_game nMsg = new c2gs_enter_game();
                    nMsg.player_id = SingleInstance<ChoiceRoleData>.instance.usePlayerId;
                    SingleInstance<MapServer>.instance.Send(nMsg, GameCode.cmd_c2gs_enter_game);
                    Game.m_autoLoginState = false;
                    Game.m_autoLogin = false;
                }
                else
                {
                    // Both flags are cleared on success and on failure, so the next login result
                    // takes the normal branch unless something sets m_autoLogin again.
                    Game.m_autoLoginState = false;
                    Game.m_autoLogin = false;
                    NetworkHelper.RepeatLogin();
                }
            }
            else
            {
                // Code 0 returns early. Every other code, unknown ones included, assigns errorHint
                // before the one shared OpenCommonHint call.
                string errorHint = string.Empty;
                switch (m_ProtoObj.ret_code)
                {
                    case 0:
                        {
                            SingleInstance<ChoiceRoleData>.instance.Init(m_ProtoObj.player_list);
                            // An empty player_list leads to role creation, and any other list to
                            // role choice; for example, a list of two roles goes to GS_ChoieRole.
                            // Init has already stored the list either way.
                            if (m_ProtoObj.player_list.Count == 0)
                            {
                                SingleInstance<GameStateMachine>.instance.NextState(new GS_CreateRole());
                            }
                            else
                            {
                                SingleInstance<GameStateMachine>.instance.NextState(new GS_ChoieRole());
                            }
                        }
                        // Returning here skips the error hint below.
                        return;
                    case 1:
                        {
                            errorHint = Helpers.Language(760025);
                        }
                        break;
                    case 2:
                        errorHint = Helpers.Language(760026);
                        break;
                    case 3:
                        errorHint = Helpers.Language(760027);
                        break;
                    case 4:
                        errorHint = Helpers.Language(760028);
                        break;
                    case 5:
                        errorHint = Helpers.Language(760029);
                        break;
                    case 6:
                        errorHint = Helpers.Language(760030);
                        break;
                    case 7:
                        errorHint = Helpers.Language(760031);
                        break;
                    default:
                        {
                            // Unknown codes land here. The code is put into the text with
                            // string.Format, so ret_code 9 fills the text's first placeholder with
                            // 9.
                            errorHint = string.Format(Helpers.Language(760032), m_ProtoObj.ret_code);
                        }
                        break;
                }
                // One call serves codes 1 to 7 and the default case.
                NetworkHelper.OpenCommonHint(errorHint, true);
            }
        }

    }
   
    public class Processergs2c_return_select_role : ProcesserBase<gs2c_return_select_role, Processergs2c_return_select_role>
    {
        public const int ID = 25011;
        public Processergs2c_return_select_role()
            : base()
        {

        }
        public override void process()
        {
            DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
            NetworkHelper.CloseHoldOn();
            // The list is reloaded and useKey is reset to -1 before ChoiceRole. This drops any key
            // stored by the gs2c_reconnect_key handler.
            SingleInstance<ChoiceRoleData>.instance.Init(m_ProtoObj.player_list);
            SingleInstance<ChoiceRoleData>.instance.useKey = -1;
            NetworkHelper.ChoiceRole(NetworkHelper.State.CreateRole);

        }
    }
    public class Processergs2c_delete_player_ret : ProcesserBase<gs2c_delete_player_ret, Processergs2c_delete_player_ret>
    {
        public const int ID = 25009;
        public Processergs2c_delete_player_ret()
            : base()
        {

        }
        public override void process()
        {
            DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
            NetworkHelper.CloseHoldOn();
            // Non-zero codes do nothing beyond closing the hold-on. On success the delete event
            // fires before Init and Choie_Init fires after it, so Choie_Init listeners see the
            // updated list.
            if (m_ProtoObj.ret_code == 0)
            {
                SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.Choie_DeleteSuccess);
                SingleInstance<ChoiceRoleData>.instance.Init(m_ProtoObj.player_list);
                SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.Choie_Init);
            }
        }

    }



    public class Processergs2c_create_player_ret : ProcesserBase<gs2c_create_player_ret, Processergs2c_create_player_ret>
    {
        public const int ID = 25004;
        public Processergs2c_create_player_ret()
            : base()
        {
        }
        public override void process()
        {
            DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
            NetworkHelper.CloseHoldOn();
            switch (m_ProtoObj.ret_code)
            {
                case 0:
                    // Success appends the one new player to the existing list instead of reloading
                    // it, then moves to role choice.
                    SingleInstance<ChoiceRoleData>.instance.Add(m_ProtoObj.player);
                    SingleInstance<GameStateMachine>.instance.NextState(new GS_ChoieRole());
                    break;
                case 1:
                    {
                        // Codes 1 to 4 each open UICommonHint with a different first text and the
                        // same 70001 text. The callback only closes that hint.
                        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>().SetHint(HintType.OnlyTitleAndTextNoCancel, Helpers.Language(760034), Helpers.Language(70001),()=> { SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(); });
                    } break;
                case 2:
                    {
                        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>().SetHint(HintType.OnlyTitleAndTextNoCancel, Helpers.Language(760035), Helpers.Language(70001), () => { SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(); });
                    } break;
                case 3:
                    {
                        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>().SetHint(HintType.OnlyTitleAndTextNoCancel, Helpers.Language(760036), Helpers.Language(70001), () => { SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(); });
                    } break;
                case 4:
                    {
                        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>().SetHint(HintType.OnlyTitleAndTextNoCancel, Helpers.Language(760037), Helpers.Language(70001), () => { SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(); });
                    } break;
                // Other codes show nothing, though the hold-on was still closed above.
                default:
                    break;
            }

        }
    }
    public class Processergs2c_reconnect_key : ProcesserBase<gs2c_reconnect_key, Processergs2c_reconnect_key>
    {
        public const int ID = 25012;
        public Processergs2c_reconnect_key()
            : base()
        {
        }
        public override void process()
        {
            DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
            // The key stays in useKey until the return-select-role handler resets it to -1.
            SingleInstance<ChoiceRoleData>.instance.useKey = m_ProtoObj.key;
        }
    }
    public class Processergs2c_reconnect : ProcesserBase<gs2c_reconnect, Processergs2c_reconnect>
    {
        public const int ID = 25014;
        public Processergs2c_reconnect()
            : base()
        {
        }
        public override void process()
        {
            DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
            int errorCode = m_ProtoObj.ret_code;
            // On success the monster, pet and character registries are all cleared,
            // ChoiceRoleData.b is set, and WinMain's heartbeat sending is started again.
            if (errorCode == 0)
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
                SingleInstance<MonsterManager>.instance.Clear();
                SingleInstance<PetManager>.instance.Clear();
                SingleInstance<CharacterManager>.instance.Clear();
                SingleInstance<ChoiceRoleData>.instance.b = true;

                MonoSingleInstanceDontDestroy<WinMain>.instance.StartSendHearttime();
            }
            else
            {
                // Failure turns both auto-login flags on before RepeatLogin. The next
                // gs2c_login_ret then takes its auto branch and enters the game with usePlayerId.
                Game.m_autoLogin = true;
                Game.m_autoLoginState = true;
                NetworkHelper.RepeatLogin();

            }
        }
    }

    public class Processergs2c_enter_game_ret : ProcesserBase<gs2c_enter_game_ret, Processergs2c_enter_game_ret>
    {
        public const int ID = 25006;
        public Processergs2c_enter_game_ret()
            : base()
        {
        }
        public override void process()
        {
            DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
            NetworkHelper.CloseHoldOn();
            AudioPlayHelper.Clear();
            // The map id and the converted spawn position are stored before the UI is torn down
            // and the state changes to GS_GamePlay.
            SingleInstance<GameGlobalData>.instance.mapData.m_mapID = m_ProtoObj.map_data_id;
            SingleInstance<GameGlobalData>.instance.playerData.m_info.m_pos = Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, m_ProtoObj.z);
            // CloseAllUI and then DelAllUI clear every panel. The loading panel is opened
            // afterwards, and only if UIManager no longer holds one.
            SingleInstance<UIManager>.instance.CloseAllUI();
            SingleInstance<UIManager>.instance.DelAllUI();
            SingleInstance<GameStateMachine>.Instance.NextState(new GS_GamePlay());
            CacheScene.Clear(true);
            // isShow is true only when rank_open is 0; any other value sets it false.
            RankingListDataManager.isShow = m_ProtoObj.rank_open == 0;
            if (SingleInstance<UIManager>.instance.GetUI<UILoading>() == null)
            {
                //切屏，场景切换显示loading

                UILoading mBase = SingleInstance<UIManager>.instance.OpenUI<UILoading>();
            }
        }
    }

    public class Processergs2c_change_map : ProcesserBase<gs2c_change_map, Processergs2c_change_map>
    {
        public const int ID = 13001;
        public Processergs2c_change_map()
            : base()
        {
        }
        public override void process()
        {
            DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
            // LinesMax is reset to 0 only when the server map id changes. For example, stored 5
            // and map_id 7 resets it, while map_id 5 keeps it. The comparison must run before
            // m_mapServerID is overwritten below.
            if (SingleInstance<GameGlobalData>.instance.mapData.m_mapServerID != (int)m_ProtoObj.map_id)
            {
                SingleInstance<Helpers>.instance.LinesMax = 0;
            }
            SingleInstance<GameGlobalData>.instance.mapData.m_mapServerID = (int)m_ProtoObj.map_id;
            SingleInstance<Helpers>.instance.CurrentLines = (int)m_ProtoObj.line_id;
            // The event carries the line id that was just stored.
            SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.LineChange, SingleInstance<Helpers>.instance.CurrentLines);
            SingleInstance<CopyMapManager>.instance.m_copyTime = m_ProtoObj.end_time;
            // ChangeMap_MessageGet is raised last, after the map id, line and copy end time are
            // all stored.
            SingleInstance<NetWorkEventMananger>.instance.OnEvent(NetWorkEventEnum.ChangeMap_MessageGet);
        }
    }

    public class Processergs2c_player_property : ProcesserBase<gs2c_player_property, Processergs2c_player_property>
    {
        public const int ID = 12008;
        public Processergs2c_player_property()
            : base()
        {
        }
        public override void process()
        {
            DebugTools.DebugHelper.Log(DebugTools.DebugTypeEnum.Net, this.m_ProtoObj.GetType().Name + " : " + this.m_ProtoObj.ToString());
            // Buffs are cleared before Add, so the list ends up holding only the buffs in this
            // message.
            SingleInstance<MainCharacterBuffs>.instance.Clear();
            SingleInstance<CampManager>.instance.m_campID = m_ProtoObj.camp_id;
            SingleInstance<CampManager>.instance.SetMilitary((int)m_ProtoObj.military_rank);
            SingleInstance<CampManager>.instance.m_honor = (int)m_ProtoObj.honor;
            SingleInstance<CampManager>.instance.m_feats = (int)m_ProtoObj.feats;
            SingleInstance<MainCharacterBuffs>.instance.Add(m_ProtoObj.buffs);
            SingleInstance<GameGlobalData>.instance.playerData.Init(m_ProtoObj);
            SingleInstance<GuildInfo>.instance.Leagueid = m_ProtoObj.league_id;
            SingleInstance<GuildInfo>.instance.m_role = m_ProtoObj.league_role;
            // Set after playerData.Init has taken the whole message.
            SingleInstance<GameGlobalData>.instance.playerData.m_wingLevelValue = m_ProtoObj.wing_value;
            // The list is emptied on every property message.
            SingleInstance<ResFindBackData>.instance.m_list.Clear();
        }
    }
}
