/*
 * Decides whether the player may enter the selected copy map, then either shows a hint or sends
 * the pre-enter request. The map is the last one delivered by CopyMap_Selete and stored by
 * SetInfo, so a selection must arrive before Click, Buy or WaitEnter run. Click checks, in order:
 * the required task, the allowed weekday for type-3 maps, the player's level, and the remaining
 * entries. When no entries are left, it offers a buy that Buy sends to the server. WaitEnter sends
 * the same pre-enter request with no checks when CopyMap_PreEnterMap fires.
 */
using System;
using UnityEngine;
using SingleInstance;
using CommonEnum;

public class UICopyMapEnterButton : MonoBehaviour
{
	/// <summary>
	/// Last map delivered by CopyMap_Selete. It is null until the first selection, and every method
	/// below dereferences it.
	/// </summary>
	private CopyMap m_map;
	public void Awake()
	{
		SingleInstance.UIEventManager.instance.AddEvent<CopyMap>(UIEventEnum.CopyMap_Selete,SetInfo);
        SingleInstance.UIEventManager.instance.AddEvent(UIEventEnum.CopyMap_PreEnterMap, WaitEnter);
    }
	
	private void OnDestroy()
	{
		SingleInstance.UIEventManager.instance.RemoveEvent<CopyMap>(UIEventEnum.CopyMap_Selete,SetInfo);
        SingleInstance.UIEventManager.instance.RemoveEvent(UIEventEnum.CopyMap_PreEnterMap, WaitEnter);
    }
	
	void SetInfo( CopyMap map )
	{
		 m_map = map;
	}
	
	public void Click()
	{
        // A task ID of 0 means there is no prerequisite. Otherwise the hint names the map, and
        // entry stops until that task is complete.
        if (!(m_map.m_info.m_enter_task == 0) && !TaskManager.instance.IsCompleteTask(m_map.m_info.m_enter_task))
        {
            UIManager.Instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.SignleBtn, string.Format(Helpers.Language(920850), Helpers.Language(m_map.m_info.m_name)), Helpers.Language(70001), delegate
            {
                UIManager.Instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            });
            return;
        }

        // Only maps of type 3 that have a non-empty day list are limited by weekday.
        if (m_map.m_dayList != null && m_map.m_dayList.Count > 0 && m_map.m_info.m_mapType == 3)
        {
            // Builds the local equivalent of the 1970 epoch, then adds serverTime scaled by
            // 10,000,000 ticks per second.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            startTime = startTime.Add(new TimeSpan(Helpers.serverTime * 10000000L));
            string str = LanguageManager.instance.GetValueById(901119);
            int num=(int)startTime.DayOfWeek;//星期五  num=5  星期六 num=6  星期天 num = 0
            // DayOfWeek puts Sunday at 0. Moving it to 7 gives a Monday = 1 to Sunday = 7 scale,
            // so a day list of {6, 7} allows only Saturday and Sunday.
            if(num==0)
                num+=7;
            if (!m_map.m_dayList.Contains(num))//服务器时间存在，用服务器时间判断
            {
                UIManager.Instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.SignleBtn, str, Helpers.Language(70001), delegate
                {
                    UIManager.Instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                });
                return;
            }
        }

		// The player's level must be at least m_enterLevel. Otherwise only a NewMessage text is
		// raised and nothing is sent.
		if(m_map.m_info.m_enterLevel <= Helpers.level)
		{
			if(m_map.m_remainCount == 0)
			{
				// With no entries left, there are three cases. Owning at least one of item
				// 20000203 offers a buy. Failing that, a priced buy is offered while purchases
				// remain. Otherwise a plain notice is shown.
				if(UIHelper.GetItemNumber(20000203) > 0)
				{
					UIManager.Instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.DeleteBtn, LanguageManager.instance.GetValueById(40045), LanguageManager.instance.GetValueById(70002),()=>{
						UIManager.Instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
					},LanguageManager.instance.GetValueById(70001),Buy);
				}else if(m_map.m_canBuyCount - m_map.m_buyCount > 0)
				{
					string text ="{0}";
					string buyPrice = m_map.m_info.m_buy_price;
					// Prices are ';'-separated, one per purchase, and indexed by the number of
					// purchases already made. With m_buyCount 1 and "10;20;40", the price is 20.
					string[] prices = buyPrice.Split(new char[1]{';'});
					string bindPrice = m_map.m_info.m_bind_buy_price;
					int vipLv = GameGlobalData.Instance.playerData.VipLevel;
					int timeLeft = m_map.m_canBuyCount - m_map.m_buyCount;
					int totalBuyTime = m_map.m_canBuyCount;
					int price = int.Parse(prices[m_map.m_buyCount]);
					// When a bind price list exists, its entry at the same index becomes a fourth
					// format argument in a different text.
					if(!string.IsNullOrEmpty(bindPrice)){//优先绑钻消费
						string[] bindPrices = bindPrice.Split(new char[1]{';'});
						int bindCost = int.Parse(bindPrices[m_map.m_buyCount]);
						text = LanguageManager.instance.GetValueById(70123);
						text = string.Format(text,price,vipLv,timeLeft,bindCost);
                    }else{
						text = LanguageManager.instance.GetValueById(10131);
						text = string.Format(text,price,vipLv,timeLeft);
                    }
					UIManager.Instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.DeleteBtn, text, LanguageManager.instance.GetValueById(70002),()=>{
						UIManager.Instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
					},LanguageManager.instance.GetValueById(300014),Buy);
				}else{
					string text = LanguageManager.instance.GetValueById(70122);
					string sure = LanguageManager.instance.GetValueById(70001);
					UIManager.Instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.SignleBtn, text, sure, ()=>{
						UIManager.Instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
					});
				}
			}else{
				ProtoNetWorkMessage.c2gs_pre_enter_copy_map send = new ProtoNetWorkMessage.c2gs_pre_enter_copy_map();
				send.copy_id = m_map.m_info.m_id;
                // Map type 5 is entered with enter_type 5, every other type with 1. WaitEnter
                // builds the same request.
                if (m_map.m_info.m_mapType == 5)
                {
                    send.enter_type = 5;
                }
                else
                {
                    send.enter_type = 1;
                }
				SingleInstance.MapServer.instance.Send(send,ProtoNetWorkMessage.GameCode.cmd_c2gs_pre_enter_copy_map);
			}
		}else{
			string text = LanguageManager.instance.GetValueById(70062);
            SingleInstance.UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, text);
		}
	}
	void Buy()
	{
		// The buy request is keyed by m_mapID, while the enter requests use m_info.m_id. The hint
		// is closed after sending.
		ProtoNetWorkMessage.c2gs_buy_copy_map_cd send = new ProtoNetWorkMessage.c2gs_buy_copy_map_cd();
		send.copy_id = m_map.m_mapID;
		SingleInstance.MapServer.instance.Send(send,ProtoNetWorkMessage.GameCode.cmd_c2gs_buy_copy_map_cd);
		UIManager.Instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
	}

    /// <summary>
    /// 前置任务后台发送
    /// </summary>
    void WaitEnter()
    {
        // Skips every check Click performs and only needs m_map to have been set by an earlier
        // selection.
        ProtoNetWorkMessage.c2gs_pre_enter_copy_map send = new ProtoNetWorkMessage.c2gs_pre_enter_copy_map();
        send.copy_id = m_map.m_info.m_id;
        if (m_map.m_info.m_mapType == 5)
        {
            send.enter_type = 5;
        }
        else
        {
            send.enter_type = 1;
        }
        SingleInstance.MapServer.instance.Send(send, ProtoNetWorkMessage.GameCode.cmd_c2gs_pre_enter_copy_map);
    }
}
