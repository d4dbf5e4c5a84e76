/*
 * Shows one daily-activity row and reacts when its button is clicked. Set must run before Click,
 * because Click and ShoseFun read the record that Set stores in m_data. Set fills the labels and
 * chooses whether the button or the state label shows. Click branches on the record's open type:
 * type 1 opens a panel, possibly gated by a task. Type 2 checks an item count and the player
 * level, then requests a transfer through ShoseFun.
 */
using System;
using UnityEngine;
using ProtoNetWorkMessage;

public class UIDailyNode : MonoBehaviour {
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_liveness;
    [SerializeField]
    private UILabel m_count;
    [SerializeField]
    private UILabel m_state;
    [SerializeField]
    private UISprite m_head;
    [SerializeField]
    private ScaleButton m_button;
    private DailyInfoData m_data;

    public void Set(DailyInfoData data) {
        m_data = data;
        m_name.text = LanguageManager.instance.GetValueById(data.m_def.m_name);
        m_count.text = string.Format(LanguageManager.instance.GetValueById(900371), UIHelper.MoneyTransform(data.m_doneCount, true), UIHelper.MoneyTransform(data.m_def.m_goal_cnt, true));
        m_liveness.text = string.Format(LanguageManager.instance.GetValueById(900370), data.m_def.m_liveness);
        m_head.spriteName = data.m_def.m_head;

        // Once the done count reaches the goal, the count shows the goal on both sides, so 7 done
        // against a goal of 5 reads as 5 over 5. The button is hidden and the state label shown,
        // and the return skips the task and open-type checks below.
        if (data.m_doneCount >= data.m_def.m_goal_cnt) {
            m_count.text = string.Format(LanguageManager.instance.GetValueById(900371), UIHelper.MoneyTransform(data.m_def.m_goal_cnt, true), UIHelper.MoneyTransform(data.m_def.m_goal_cnt, true));
            m_button.gameObject.SetActive(false);
            m_state.gameObject.SetActive(true);
            m_state.text = Helpers.instance.GetLanguageString(950061);
            return;
        }
        else {
            m_button.gameObject.SetActive(true);
            m_state.gameObject.SetActive(false);
        }

        // A task ID of 0 leaves the button state untouched; otherwise the button state follows
        // whether that task is complete.
        if (data.m_def.m_taskID != 0) {
            if (TaskManager.instance.IsCompleteTask(data.m_def.m_taskID)) {
                m_button.NormalState();
            }
            else {
                m_button.ClickState();
            }
        }

        // Open type 0 hides the button even though the branch above has just shown it.
        if (data.m_def.m_openType == 0) {
            m_button.gameObject.SetActive(false);
        }
    }

    public void Click() {
        // Type 1 opens the panel named by the record when no task is set or its task is complete;
        // otherwise a hint names the task to finish.
        if (m_data.m_def.m_openType == 1) {
            m_button.gameObject.SetActive(true);
            if (m_data.m_def.m_taskID == 0 || TaskManager.instance.IsCompleteTask(m_data.m_def.m_taskID)) {
                // The daily panel closes first; the treasure hunt entry opens nothing here and
                // only sends an init message to the server.
                UIManager.instance.CloseUI<UIDaily>(PanelShowStyle.CenterScaleBigNomal);
                if (m_data.m_def.m_uiName.Equals("UITreasureHunt")) {
                    c2gs_treasure_hunt_init denou = new c2gs_treasure_hunt_init();
                    MapServer.instance.Send(denou, GameCode.cmd_c2gs_treasure_hunt_init);
                }
                else {
                    var panel = UIManager.instance.OpenUI(m_data.m_def.m_uiName, PanelShowStyle.CenterScaleBigNomal);
                    if (panel != null) {
                        // The configured command is passed only when non-empty; a null panel means
                        // the name matched nothing, and an error is logged.
                        if (!string.IsNullOrEmpty(m_data.m_def.m_command)) {
                            panel.SetCommand(m_data.m_def.m_command);
                        }
                    }
                    else {
                        UnityCommon.DebugTools.DebugHelper.LogError(UnityCommon.DebugTools.DebugTypeEnum.DesignDataParse, "策划UI名字配置错误", true);
                    }
                }
            }
            else {
                TaskDef taskDef = TaskDefManager.instance.GetDataByID(m_data.m_def.m_taskID);
                // An unknown task ID ends the click with no hint.
                if (taskDef == null) {
                    return;
                }
                string taskName = LanguageManager.instance.GetValueById(taskDef.m_taskName);
                string hintText = LanguageManager.instance.GetValueById(70299);
                UIHelper.ShowHintOnlyOK(string.Format(hintText, taskName));
            }
        }
        else if (m_data.m_def.m_openType == 2) {
            m_button.gameObject.SetActive(true);
            int num = GameGlobalData.instance.playerData.m_items.GetPackageIDItemNum(40000004);
            if (num == 0) {
                string title = LanguageManager.instance.GetValueById(10061);
                string detail = LanguageManager.instance.GetValueById(70001);
                string ok = LanguageManager.instance.GetValueById(70002);
                UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.Normal3 | HintType.Detail, title, ok,
                () => {
                    UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                }, Helpers.instance.GetLanguageString(950062), () => {
                    UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    UIManager.instance.OpenUI<UIMall>(PanelShowStyle.CenterScaleBigNomal);
                });
            }
            else {
                // Auto pathing stops, and a character in a move state is teleported before the
                // level check.
                RoleAutoAction.AutoRealize.instance.StopFindWay();
                CharacterState<CharacterStateType, MainCharacterController> state = MainCharacter.instance.m_control.m_fsmMachine.GetState();
                if (state.KindOf(CharacterStateType.MOVE_STATE)) {
                    MainCharacterMoveState states = state as MainCharacterMoveState;
                    states.Teleport();
                }

                // Below the map's minimum level, a message shows that level and the daily panel
                // closes without a transfer. Otherwise the map ID and ShoseFun as callback go to
                // Helpers.ShoseFun.
                if (Helpers.playerInfo.m_level < MapDefManager.instance.GetDataByID(m_data.m_def.m_mapID).m_minLevel) {
                    UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, string.Format(Helpers.Language(940601), MapDefManager.instance.GetDataByID(m_data.m_def.m_mapID).m_minLevel));
                    UIManager.instance.CloseUI<UIDaily>(PanelShowStyle.CenterScaleBigNomal);
                    return;
                }
                Helpers.instance.ShoseFun(MapDefManager.instance.GetDataByID(m_data.m_def.m_mapID).m_id, ShoseFun);
            }
        }
    }

    private void ShoseFun() {
        c2gs_pre_transfer_shoes shoes = new c2gs_pre_transfer_shoes();
        shoes.map_data_id = m_data.m_def.m_mapID;
        int x, y, z;
        // The config's X and Y become world X and Z with height 0; C2S then turns that position
        // into the integer x, y, z sent in the request.
        var pos = new Vector3(m_data.m_def.m_posX * 1.0f, 0, m_data.m_def.m_posY * 1.0f);
        Vector3SCChange.C2S(pos, out x, out y, out z);
        shoes.x = x;
        shoes.y = y;
        shoes.z = z;
        shoes.use_type = 6;
        shoes.use_id = 0;
        MapServer.instance.Send(shoes, GameCode.cmd_c2gs_pre_transfer_shoes);
        UIManager.instance.CloseUI<UIDaily>(PanelShowStyle.CenterScaleBigNomal);
        AudioPlayHelper.PlaySFX(4032);
    }
}
