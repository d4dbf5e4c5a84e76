/*
 * Shows one entry and carries out its action. Set fills the icon and texts and picks the button
 * from m_openType: 1 jumps to another UI, 2 teleports to a map, and any other value hides the
 * button. For type 1, Click repeats Set's gate: the task must be done or have id 0, and the
 * activity id must be 0 or open. It then opens the configured panel or sends a server request, and
 * otherwise shows a hint. For type 2 it checks an item count, stops movement, checks the map's
 * minimum level and hands ShoseFun to Helpers.ShoseFun, which sends the transfer request.
 */
using System;
using DataCenter;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

public class StrongInfoNode : MonoBehaviour
{
	[SerializeField]
	private UISprite m_head;
	[SerializeField]
	private UILabel m_place;
	[SerializeField]
	private UILabel m_info;
	[SerializeField]
	private UILabel m_name;
	[SerializeField]
	private UILabel m_buttonName;
	
    /// <summary>
    /// Set assigns this, and Click and ShoseFun read it, so Set must be called before either.
    /// </summary>
    private MakeStrongDef m_def;
	
	[SerializeField]
	private UIButton m_button;
	[SerializeField]
	private UISprite m_buttonSpr;
	
	[SerializeField]
	private GameObject m_exf;
	
	public void Set(MakeStrongDef def)
	{
	    m_def = def;
		TextureManager.instance.ChangeSpriteByName(m_head,def.m_icon);
		
		m_name.text = LanguageManager.instance.GetValueById(def.m_name);
		m_info.text = LanguageManager.instance.GetValueById(def.m_info);
		
		m_button.gameObject.SetActive(true);
		// A task id of 0 counts as having no prerequisite task.
		if(def.m_openType == 1)
		{
			m_buttonName.text = LanguageManager.instance.GetValueById(400028);
			if(TaskManager.instance.IsCompleteTask(m_def.m_taskID) || m_def.m_taskID == 0)
			{
				// A nonzero activity id is looked up without a null check, so it must resolve to
				// an activity.
				if(m_def.m_activityID == 0 ||							//没有活动ID
				   (m_def.m_activityID != 0 && 							//有活动ID，并且活动开放
				   ActivityManager.instance.GetActivity(m_def.m_activityID).state == ActivityState_Type.Open))
				{
					m_buttonSpr.spriteName = "1button_fuhuo";		//去挑战
				}
				else
				{
					m_buttonSpr.spriteName = "1button_lv";			//去做
				}
			}
			else
			{
				m_buttonSpr.spriteName = "1button_lv";				//去做	
			}
		}
		else if(def.m_openType == 2)
		{
			m_buttonName.text = LanguageManager.instance.GetValueById(400028);
			m_buttonSpr.spriteName = "1button_fuhuo";
		}
		else
		{
			m_button.gameObject.SetActive(false);
		}
		// The extra effect object is hidden on every Set.
		m_exf.SetActive(false);
	}
	
	public void Click()
	{
	    if (m_def.m_openType == 1)
	    {
	        if (TaskManager.instance.IsCompleteTask(m_def.m_taskID) || m_def.m_taskID == 0)
	        {
	            if (m_def.m_activityID == 0 ||							//没有活动ID
	                (m_def.m_activityID != 0 && 							//有活动ID，并且活动开放
	                 ActivityManager.instance.GetActivity(m_def.m_activityID).state == ActivityState_Type.Open))
	            {

	                // UIStrong is closed in every branch below, including the ones that send a
	                // server request instead of opening a panel.
	                UIManager.instance.CloseUI<UIStrong>(PanelShowStyle.CenterScaleBigNomal);
	                IUIPanel panel = null;

                    // The discount and VIP branches send a request and leave panel null.
                    if (m_def.m_uIName == "UIDicsount")
                    {
                        c2gs_discount_shop_op msg = new c2gs_discount_shop_op();
                        msg.type = 1;
                        MapServer.instance.Send(msg, GameCode.cmd_c2gs_discount_shop_op);
                    }
                    else if (m_def.m_uIName.Equals("UIForge") || //铸造界面
                             m_def.m_uIName.Equals("UITask") || //任务界面
                             m_def.m_uIName.Equals("UIWing") || //翅膀强化界面
                             m_def.m_uIName.Equals("UIGuild")) //公会面板
                    {
                        // Opens the named panel in the same way as the fallback branch below.
                        panel = UIManager.instance.OpenUI(m_def.m_uIName, PanelShowStyle.CenterScaleBigNomal);
                    }
                    else if (m_def.m_uIName.Equals("UIVipPrepaid"))
	                {
	                    c2gs_get_pay_list msg = new c2gs_get_pay_list();
                        MapServer.instance.Send(msg, GameCode.cmd_c2gs_get_pay_list);
	                }
                    else
                    {
                        panel = UIManager.instance.OpenUI(m_def.m_uIName, PanelShowStyle.CenterScaleBigNomal);
                    }

	                // panel is null when a request branch ran or when OpenUI returned null, and
	                // both cases reach the error log.
	                if (panel != null)
	                {
	                    if (!string.IsNullOrEmpty(m_def.m_command))
	                    {
	                        panel.SetCommand(m_def.m_command);
	                    }
	                }
	                else
	                {
	                    DebugHelper.LogError(DebugTypeEnum.UI, "策划UI名字配置错误");
	                }
	            }
	            else
	            {
	                UIHelper.ShowHintOnlyOK(LanguageManager.instance.GetValueById(70352));
	            }
	        }
	        else
	        {
	            if (!TaskManager.instance.IsCompleteTask(m_def.m_taskID) && m_def.m_taskID != 0)
	            {
                    // A missing TaskDef returns without showing any hint.
                    TaskDef taskDef = TaskDefManager.instance.GetDataByID(m_def.m_taskID);
                    if (taskDef == null)
                        return;

		            string taskName = LanguageManager.instance.GetValueById(taskDef.m_taskName);
		            string notOpenText = LanguageManager.instance.GetValueById(70299);
                    // The localized text is a format string whose {0} receives the task name.
                    UIHelper.ShowHintOnlyOK(String.Format(notOpenText, taskName));
		            
	            }
	            else
	            {
                    UIHelper.ShowHintOnlyOK(LanguageManager.instance.GetValueById(70352));
	            }
	        }
	    }
	    else if (m_def.m_openType == 2)
	    {
	        // Counts one specific item in the player's inventory. With none, a hint offers to open
	        // the mall, and the method returns before any movement is stopped.
	        int temaNumber = GameGlobalData.instance.playerData.m_items.GetPackageIDItemNum(40000004);
            if (temaNumber == 0)
            {
                string title = LanguageManager.instance.GetValueById(10061);
                string content = LanguageManager.instance.GetValueById(70001);
                string yesText = LanguageManager.instance.GetValueById(70002);
                // The first callback only closes the hint; the second closes it and opens UIMall.
                UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.OnlyOK, title, yesText, () => UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal) , Helpers.instance.GetLanguageString(950062), () =>
                    {
                        UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                        UIManager.instance.OpenUI<UIMall>(PanelShowStyle.CenterScaleBigNomal);
                    
                    });
                return;
            }


            ////停止自动寻路
            RoleAutoAction.AutoRealize.instance.StopFindWay();
            //因为是传送实现的 所以要先停止动作

            var st = MainCharacter.instance.m_control.m_fsmMachine.GetState();
	        if (st.KindOf(CharacterStateType.MOVE_STATE))
	        {
	            // The as-cast relies on every MOVE_STATE kind being a MainCharacterMoveState; any
	            // other kind would give null here.
	            MainCharacterMoveState state = st as MainCharacterMoveState;
                state.Teleport();
	        }

	        //判断是否到达等级
	        if (Helpers.playerInfo.m_level <
	            MapDefManager.instance.GetDataByID(m_def.m_mapID).m_minLevel)
	        {
	            // {0} receives the map's minimum level. For example, a level-30 player facing
	            // minimum 40 sees 40, UIStrong closes, and movement has already been stopped.
	            UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, String.Format(
	                Helpers.Language(940601),
	                MapDefManager.instance.GetDataByID(m_def.m_mapID).m_minLevel));
	            UIManager.instance.CloseUI<UIStrong>(PanelShowStyle.CenterScaleBigNomal);
	            return;
	        }


            // The transfer request is sent only if Helpers.ShoseFun invokes the callback.
            Helpers.instance.ShoseFun(MapDefManager.instance.GetDataByID(m_def.m_mapID).m_id, ShoseFun);
	    }
	}

    private void ShoseFun()
    {
        c2gs_pre_transfer_shoes msg = new c2gs_pre_transfer_shoes();
        msg.map_data_id = m_def.m_mapID;
        int temaX;
        int temaY;
        int temaZ;
        // Configured posX and posY become world x and z with y 0, e.g. 120 and 85 give (120, 0,
        // 85), which C2S then converts to the integer coordinates the message carries.
        Vector3 temaV3 = new Vector3((float)(m_def.m_posX) * 1.0f, 0, (float)(m_def.m_posY) * 1.0f);
        Vector3SCChange.C2S(temaV3, out temaX, out temaY, out temaZ);
        msg.x = temaX;
        msg.y = temaY;
        msg.z = temaZ;
        msg.use_type = 6;
        msg.use_id = 0;
        MapServer.instance.Send(msg, GameCode.cmd_c2gs_pre_transfer_shoes);

        UIManager.instance.CloseUI<UIStrong>(PanelShowStyle.CenterScaleBigNomal);

        AudioPlayHelper.PlaySFX(4032);
    } 
}
