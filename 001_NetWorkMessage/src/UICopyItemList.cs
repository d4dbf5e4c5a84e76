/*
 * Shows the rewards of the selected copy map in a fixed set of slots. On each CopyMap_Selete
 * event, slot i shows reward i, leftover slots are hidden, and the grid is laid out again.
 */
using UnityEngine;
using System;
using UnityCommon.FrameWork;

public class UICopyItemList : MonoBehaviour{
	[SerializeField]
	UICopyItem[] m_list;
	[SerializeField]
	UIGrid m_grid;
	void Awake()
	{
		SingleInstance.UIEventManager.instance.AddEvent<CopyMap>(UIEventEnum.CopyMap_Selete,SetList);
	}
	void OnDestroy()
	{
		SingleInstance.UIEventManager.instance.RemoveEvent<CopyMap>(UIEventEnum.CopyMap_Selete,SetList);
	}
	void SetList( CopyMap map )
	{
		for(int i = 0,max = m_list.Length; i < max;i++)
		{
			if(i < map.m_reward.Count)
			{
				m_list[i].gameObject.SetActive(true);
				CopyMapReward reward = map.m_reward[i];
				ItemDef info = SingleInstance.ItemDefManager.instance.GetDataByID(reward.m_itemID);
				// A reward whose item ID has no definition is logged and skipped. Its slot was
				// already set active, so it keeps whatever it showed before. Rewards beyond the
				// slot count are never shown.
				if(info == null)
				{
					UnityCommon.DebugTools.DebugHelper.LogError(UnityCommon.DebugTools.DebugTypeEnum.GAME, "策划配的物品 ID"+reward.m_itemID+" 没找到,报BUG，找策划",true);
					continue;
				}
				m_list[i].SetIcon (info.m_bagicon, reward.m_number, info.m_quality, reward.m_itemID);
			}else{
				m_list[i].gameObject.SetActive(false);
			}
		}
		m_grid.Reposition();
	}
}
