/*
 * A button that moves the main character to the current auto-pathing target. It needs item
 * 40000004 unless the player has reached a VIP or character level read from config. OnEnable,
 * FindWayShow and ShoeRef refresh its visibility and count label. Fly checks the item count,
 * nearby portals and the target distance, stops the walk and passes ShoseFun to Helpers.ShoseFun;
 * ShoseFun then sends the pre-transfer request to the map server. When no items are held and use
 * is not free, it shows a hint to recharge or buy instead.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityCommon;
using UnityCommon.DebugTools;
using Ixlarel.Asset.ResLoad;
using UICommon;
using RoleAutoAction;

public class UIFlyButton : MonoBehaviour
{
	/// <summary>
	/// VIP免费使用等级（≥该等级可免费使用）
	/// </summary>
	private int m_freeUseVipLevelLimit = int.MaxValue;
	//角色免费使用等级（≥该等级可免费使用）
    private int m_freeUseLevelLimit = int.MaxValue;

	private BoxCollider		m_collider;
	private UISprite		m_sp;
	private UILabel			m_num;
	private int				count;

	void Awake()
	{
		m_collider						= gameObject.GetComponent<BoxCollider>();
		m_sp							= gameObject.GetComponentInChildren<UISprite>();
		m_num							= gameObject.GetComponentInChildren<UILabel>();

		UIEventManager.instance.AddEvent<bool>(UIEventEnum.FindWayShow,Ref);
		UIEventManager.instance.AddEvent<int>(UIEventEnum.ShoeRef, ShoeRef);

		// m_flyshoe is split on ',' or ';' and read only if it has exactly two parts, the VIP
		// limit first. Otherwise both limits stay int.MaxValue and free use never applies. A part
		// that fails to parse sets its limit to 0, which makes free use apply to every player.
		var flyShoeParams = Helpers.globalVariable.m_flyshoe.Split(new[] { ',', ';' });
		if (flyShoeParams.Length == 2)
		{
			int.TryParse(flyShoeParams[0], out m_freeUseVipLevelLimit);
			int.TryParse(flyShoeParams[1], out m_freeUseLevelLimit);
		}
	}

	void OnEnable()
	{
        // && binds tighter than ||, so the button hides in two cases: auto mode is manual with use
        // id 0, or the map is a SandCityWar map in any mode.
        if (SingleInstance.SingleInstance<AutoRealize>.instance.m_useType == AutomaticType.Manual && SingleInstance.SingleInstance<AutoRealize>.instance.m_useId == 0 ||
            SceneHelper.s_currentMapType == CommonEnum.Map_Type.SandCityWar)
        {
            m_collider.enabled		= false;
            m_sp.gameObject.SetActive(false);
            m_num.gameObject.SetActive(false);
        }
        else
        {
            count				= GameGlobalData.instance.playerData.m_items.GetPackageIDItemNum(40000004);
            // Shows "x" plus the item count only while the player is below both free-use limits;
            // reaching either limit shows language text 100065 instead.
            m_num.text			= Helpers.playerData.VipLevel < m_freeUseVipLevelLimit 
                && Helpers.playerData.m_info.m_level < m_freeUseLevelLimit ? "x" + count : Helpers.Language(100065);
            m_collider.enabled	= true;
            m_sp.gameObject.SetActive(true);
            m_num.gameObject.SetActive(true);
        }
    }
	
	void OnDestroy()
	{
		UIEventManager.instance.RemoveEvent<bool>(UIEventEnum.FindWayShow,Ref);
		UIEventManager.instance.RemoveEvent<int>(UIEventEnum.ShoeRef , ShoeRef);
	}

	void ShoeRef(int id)
	{
        // Reacts only to changes of item 40000004, and only while the button is active in the
        // hierarchy; OnEnable recounts in the other case.
        if (id == 40000004 && gameObject.activeInHierarchy)
        {
            count			= GameGlobalData.instance.playerData.m_items.GetPackageIDItemNum(40000004);
            m_num.text		= Helpers.playerData.VipLevel < m_freeUseVipLevelLimit && Helpers.playerData.m_info.m_level < m_freeUseLevelLimit ? "x" + count : Helpers.Language(100065);
        }
    }

	void Ref(bool bShow)
	{
		if (SingleInstance.SingleInstance<AutoRealize>.instance.m_useType == AutomaticType.Manual && SingleInstance.SingleInstance<AutoRealize>.instance.m_useId == 0 ||
            SceneHelper.s_currentMapType == CommonEnum.Map_Type.SandCityWar)
        {
            m_collider.enabled		= false;
            m_sp.gameObject.SetActive(false);
            m_num.gameObject.SetActive(false);
        }
        else
        {
            count					= GameGlobalData.instance.playerData.m_items.GetPackageIDItemNum(40000004);
            m_num.text				= Helpers.playerData.VipLevel < m_freeUseVipLevelLimit && Helpers.playerData.m_info.m_level < m_freeUseLevelLimit ? "x" + count : Helpers.Language(100065);
            m_collider.enabled		= true;
            m_sp.gameObject.SetActive(true);
            m_num.gameObject.SetActive(true);

            // When shown, the button moves to the UI layer, drops its own UIPanel and starts the
            // delayed fly-guide check.
            if (bShow)
            {
                UICommon.UICommonMethod.SetLayer(gameObject, LayerMask.NameToLayer("UI"));

                if (gameObject.GetComponent<UIPanel>() != null)
                    Destroy(gameObject.GetComponent<UIPanel>());

                StartCoroutine(FlyGuideTrager());
            }
        }
    }
   
	public void Fly()
	{
		// The hint path runs only when no items are held and neither free-use limit is reached;
		// every other case tries to fly.
		if (this.count == 0 && Helpers.playerData.VipLevel < m_freeUseVipLevelLimit && Helpers.playerData.m_info.m_level < m_freeUseLevelLimit)
		{
			string hintString = LanguageManager.instance.GetValueById(10061);
			string upLevelVip = LanguageManager.instance.GetValueById(70001); //提升Vip等级
			string upLevelVipDes = LanguageManager.instance.GetValueById(70339);

            //判断能否跳转商城及是否开启
            if (Helpers.globalVariable.m_jumpUI != 1)
            {
                UIHelper.ShowNoGoldNotJump(true, hintString + "/n" + string.Format(Helpers.Language(10167), m_freeUseVipLevelLimit));
            }
            else
            {
                // The hint's first button closes it and opens recharge; the second closes it and
                // opens the mall on item 40000004.
                UIManager.instance.OpenUI<UICommonHint>()
                .SetHint(HintType.ItemAnnouncementWindow, hintString + "/n" + string.Format(Helpers.Language(10167), m_freeUseVipLevelLimit),
                        upLevelVipDes, () =>
                        {
                            UIManager.instance.CloseUI<UICommonHint>();
                            Helpers.instance.OpenRecharge(string.Empty);
                        }, Helpers.instance.GetLanguageString(950064), () =>
                        {
                            UIManager.instance.CloseUI<UICommonHint>();
                            GetPathManger.instance.GoToMall(40000004);
                        });
            }
        }
        else
        {
            if (!IsCanFly())
                return;

            if (!IsCanFlyToEndPos())
                return;

            // Auto pathing stops, and a running move is cut short by Teleport, before the target
            // map's minimum level is checked.
            SingleInstance.SingleInstance<AutoRealize>.instance.StopFindWay();
            var state = MainCharacter.instance.m_control.m_fsmMachine.GetState();
            if (state.KindOf(CharacterStateType.MOVE_STATE))
            {
                MainCharacterMoveState sta = state as MainCharacterMoveState;
                sta.Teleport();
            }

            // If the player's level is below the target map's minimum, message 940601 shows that
            // minimum and the fly ends.
            if (Helpers.playerInfo.m_level < MapDefManager.instance.GetDataByID(AutoRealize.instance.Target.targetUUID).m_minLevel)
            {
                UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, string.Format(Helpers.Language(940601), MapDefManager.instance.GetDataByID(AutoRealize.instance.Target.targetUUID).m_minLevel));
                UIManager.instance.CloseUI<UICommonHint>();
                return;
            }

            StopWalk();
            // ShoseFun goes to Helpers.ShoseFun as a callback with the target map id; the request
            // is sent only when that callback runs.
            Helpers.instance.ShoseFun(MapDefManager.instance.GetDataByID(AutoRealize.instance.Target.targetUUID).m_id, ShoseFun);
        }
	}

	void ShoseFun()
	{
		ProtoNetWorkMessage.c2gs_pre_transfer_shoes msg = new ProtoNetWorkMessage.c2gs_pre_transfer_shoes();
        msg.map_data_id = SingleInstance.SingleInstance<AutoRealize>.instance.Target.targetUUID;
		int x;
		int y;
		int z;
        // The target position is converted into three ints for the message, and the use type and
        // id are copied from AutoRealize.
        Vector3SCChange.C2S(SingleInstance.SingleInstance<AutoRealize>.instance.Target.targetPos, out x, out y, out z);
		msg.x = x;
		msg.y = y;
		msg.z = z;
		msg.use_type = (int)SingleInstance.SingleInstance<AutoRealize>.instance.m_useType;
		msg.use_id = SingleInstance.SingleInstance<AutoRealize>.instance.m_useId;
		DebugHelper.Log(DebugTypeEnum.Yellow , "(int)AutoManager.instance.m_useType " + (int)SingleInstance.SingleInstance<AutoRealize>.instance.m_useType+ "AutoManager.instance.m_useId" +SingleInstance.SingleInstance<AutoRealize>.instance.m_useId ,true);
		MapServer.instance.Send(msg , ProtoNetWorkMessage.GameCode.cmd_c2gs_pre_transfer_shoes);
		UIManager.instance.CloseUI<UICommonHint>();
		AudioPlayHelper.PlaySFX(4032);
	}
	
    /// <summary>
    /// After 0.2 s, triggers the fly guide only if the character is in a move state.
    /// StopAllCoroutines then ends every coroutine running on this component.
    /// </summary>
    System.Collections.IEnumerator FlyGuideTrager()
    {
        yield return new WaitForSeconds(0.2f);

        if (MainCharacter.instance.m_control != null
            && MainCharacter.instance.m_control.m_fsmMachine.GetState().KindOf(CharacterStateType.MOVE_STATE))
        {
            SingleInstance.SingleInstance<UGuideData>.instance.TriggerFluGuide();
        }

        StopAllCoroutines();
    }

    void StopWalk()
    {	
		MainCharacter.instance.m_control.Stop();
	
		// The effect is parented to the character at its origin with unit scale, so it follows the
		// character.
		ParticleSystemBase efx = EffectManager.instance.Play<ParticleSystemBase>("chuansong_buff" , 1.0f);
		efx.transform.parent = MainCharacter.instance.m_control.transform;
		efx.transform.localScale = Vector3.one;
		efx.transform.localPosition = Vector3.zero;
    }

	bool IsCanFly()
	{
		//判断传送点的位置
		PortalXmlConfig xmlConfig = GameGlobalData.instance.mapData.m_mapData.Get<PortalXmlConfig>();
		var current = Helpers.playerInfo.m_pos;
		if (xmlConfig != null)
		{
			Dictionary<int, PortalInfo>.ValueCollection valueCollection = xmlConfig.m_data.Values;
			foreach (PortalInfo info in valueCollection)
			{
				// Any portal within 3 units blocks the fly. With no portal config on the map,
				// flying is allowed.
				if (Vector3.Distance(current, info.position) <= 3.0f)
				{
					UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, LanguageManager.instance.GetValueById((int)ErrorMessageDefineEnum.fly_out));
					Debug.LogError("传送点3米内不能使用小飞鞋 否则会产生很多并发错误" + Vector3.Distance(current, info.position));
					return false;
				}
			}
		}
		return true;
	}

	bool IsCanFlyToEndPos()
	{
		//同地图判断
		if (SingleInstance.SingleInstance<AutoRealize>.instance.Target.targetUUID != GameGlobalData.instance.mapData.m_mapID)
		{
			// A target on another map is always allowed; the minimum distance applies only within
			// the current map.
			return true;
		}
		float dis = Vector3.Distance(Helpers.playerInfo.m_pos, SingleInstance.SingleInstance<AutoRealize>.instance.Target.targetPos);
		// m_forbid_fly from global entry 1 is the minimum straight-line distance to the target. A
		// closer target posts fly_distance and returns false.
		if (dis < GlobalVariableDefManager.instance.data[1].m_forbid_fly)
		{
			UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, LanguageManager.instance.GetValueById((int)ErrorMessageDefineEnum.fly_distance));
			Debug.Log("目标点距离主角小于18米不能使用传送符");
			return false;
		}
		return true;
	}
}
