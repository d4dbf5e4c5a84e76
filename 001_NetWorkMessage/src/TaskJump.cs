/*
 * Shows a popup of shortcut buttons for a task. Refresh runs on the JumpTaskRefresh broadcast: it
 * turns a comma-separated id list into jump definitions, drops those whose activity or first-pay
 * offer is unavailable, and fills the items. When an item broadcasts its click, JumpOnClick closes
 * the popup and then acts on the definition's open type. It may start a map transfer, send a
 * treasure-hunt init request, open a UI panel with a command, or open the first-pay panel.
 */
using UnityEngine;
using System.Collections.Generic;
using SingleInstance;

public class TaskJump : MonoBehaviour {

    [SerializeField]
    UIPanel m_panel;    
    [SerializeField]
    UIGrid m_grid;
    [SerializeField]
    UILabel m_title;
    [SerializeField]
    GameObject m_control;
    [SerializeField]
    List<TaskJumpItem> m_items;

    /// <summary>
    /// OnDestroy removes these same handlers, so the broadcaster keeps no reference to a destroyed
    /// popup.
    /// </summary>
    void Awake()
    {
        SingleInstance<UITaskBroadcastEvent>.instance.AddEvent<string>(TaskBroadcast.JumpTaskRefresh,Refresh);
        SingleInstance<UITaskBroadcastEvent>.instance.AddEvent<TaskJumpItem>(TaskBroadcast.JumpTaskItemOnClick,JumpOnClick);
	}

    void OnDestroy()
    {
        SingleInstance<UITaskBroadcastEvent>.instance.RemoveEvent<string>(TaskBroadcast.JumpTaskRefresh, Refresh);
        SingleInstance<UITaskBroadcastEvent>.instance.RemoveEvent<TaskJumpItem>(TaskBroadcast.JumpTaskItemOnClick, JumpOnClick);
    }

    void Refresh(string jump)
    {
        // A null or empty list leaves the popup hidden and its items unchanged.
        if (string.IsNullOrEmpty(jump))
            return;
        m_control.SetActive(true);
        // Every entry must parse as an integer; for example, "12,15" looks up definitions 12 and
        // 15. Ids with no definition are skipped.
        string[] jumpIds = jump.Split(',');
        List<Task_kdDef> jumps = new List<Task_kdDef>();
        Task_kdDef jumpDef = null;
        ActivityDataBase ada = null;
        for (int i = 0; i < jumpIds.Length; ++i)
        {
            jumpDef = SingleInstance<Task_kdDefManager>.instance.GetDataByID(int.Parse(jumpIds[i]));
            if (jumpDef != null)
            {
                bool can = true;
                // None and UI jumps are kept. An Activity jump is dropped only when its activity
                // is limited-time and closed. A FirstPay jump is dropped when there is no prize
                // data, or when that data's id is 2 and its state is Yet.
                switch (jumpDef.m_openType)
                {
                    case (int)TaskJumpType.None:
                    case (int)TaskJumpType.UI:
                        break;
                    case (int)TaskJumpType.Activity:
                        ada = SingleInstance<ActivityManager>.instance.GetActivity(jumpDef.m_activityID);
                        if (ada.tabType == ActivityTab_Type.LimitTimeActivity)
                        {
                            if (ada.state == ActivityState_Type.Close)
                            {
                                can = false;
                            }
                        }
                        break;
                    case (int)TaskJumpType.FirstPay:
                        if (SingleInstance<VIPHelper>.instance.FirstpayPrizeData == null || (SingleInstance<VIPHelper>.instance.FirstpayPrizeData.id == 2 && SingleInstance<VIPHelper>.instance.FirstpayPrizeData.prizeState == FistPayPrizeState_Type.Yet))
                        {
                            can = false;
                        }
                        break;
                }

                if (can)
                    jumps.Add(jumpDef);
            }
        }
        // The loop below indexes m_items up to jumps.Count, so it relies on this call leaving at
        // least that many items.
        Helpers.Constitute<TaskJumpItem>(ref m_items, jumps.Count, true);
        for(int i=0;i<jumps.Count; ++i)
        {
            m_items[i].Init(jumps[i]);
        }
        // The title comes from the first item. If every id was filtered out, the fallback text
        // id 109 is used.
        m_title.text = jumps.Count > 0 ? m_items[0].parentName : Helpers.Language(109);
        m_grid.repositionNow = true;
        // Removing the SpringPanel stops any running scroll animation that would move the panel
        // after the reset. Zeroing the position and clip offset puts the list back at its start.
        if (m_panel != null)
        {
            SpringPanel springPanel = m_panel.GetComponent<SpringPanel>();
            if (springPanel != null)
            {
                DestroyImmediate(springPanel);
            }
            m_panel.transform.localPosition = Vector3.zero;
            m_panel.clipOffset = Vector2.zero;
        }
    }

    void JumpOnClick(TaskJumpItem item)
    {
        // The popup closes first, whatever the open type.
        ExitOnClick();
        if (item.data != null)
        {
            switch (item.data.m_openType)
            {
                case (int)TaskJumpType.None:
                    {
                        // m_scene_info is read as map id, x and z; for example, "101,35.5,-20"
                        // gives map 101 at (35.5, 0, -20).
                        string[] values = item.data.m_scene_info.Split(',');
                        int mapID = int.Parse(values[0]);
                        Vector3 v = new Vector3(float.Parse(values[1]), 0, float.Parse(values[2]));                        
                        // This is set before ShoseFun runs because ShoseFun copies it into the
                        // request.
                        SingleInstance<RoleAutoAction.AutoRealize>.instance.m_useType = ShoesUse_Type.UITask;  
                        SingleInstance<Helpers>.instance.ShoseFun(mapID, delegate()
                        {
                            ShoseFun(mapID, v, item);
                        });
                    }
                    break;
                case (int)TaskJumpType.UI:
                case (int)TaskJumpType.Activity:
                    // For this path name, only a server init request is sent and no panel is
                    // opened here.
                    if (item.data.m_ui_path_name.Equals("UITreasureHunt"))
                    {
                        ProtoNetWorkMessage.c2gs_treasure_hunt_init proto = new ProtoNetWorkMessage.c2gs_treasure_hunt_init();
                        SingleInstance<MapServer>.instance.Send(proto, ProtoNetWorkMessage.GameCode.cmd_c2gs_treasure_hunt_init);
                    }
                    else
                    {
                        IUIPanel ui = SingleInstance<UIManager>.instance.OpenUI(item.data.m_ui_path_name, PanelShowStyle.CenterScaleBigNomal);
                        if (ui != null)
                        {
                            ui.SetCommand(item.data.m_command);
                        }
                    }
                    break;
                case (int)TaskJumpType.FirstPay:
                    // Refresh lists a FirstPay jump only when prize data existed at that time; the
                    // panel opens only while the state is Can.
                    if (SingleInstance<VIPHelper>.instance.FirstpayPrizeData.prizeState == FistPayPrizeState_Type.Can)
                    {
                        SingleInstance<UIManager>.instance.OpenUI<UIFirstPay>(PanelShowStyle.Nomal);
                    }
                    break;
                default:
                    break;
            }          
        }
    }

    /// <summary>
    /// The position is converted to three integers by Vector3SCChange.C2S, and the jump
    /// definition's id is sent as use_id.
    /// </summary>
    void ShoseFun(int mapID, Vector3 v, TaskJumpItem item)
    {
        ProtoNetWorkMessage.c2gs_pre_transfer_shoes req = new ProtoNetWorkMessage.c2gs_pre_transfer_shoes();
        req.map_data_id = mapID;
        int x, y, z;
        Vector3SCChange.C2S(v, out x, out y, out z);
        req.x = x;
        req.y = y;
        req.z = z;
        req.use_type = (int)SingleInstance<RoleAutoAction.AutoRealize>.instance.m_useType;
        req.use_id = item.data.m_id;
        SingleInstance<MapServer>.instance.Send(req, ProtoNetWorkMessage.GameCode.cmd_c2gs_pre_transfer_shoes);
    }

    public void ExitOnClick()
    {
        m_control.SetActive(false);
    }

}
