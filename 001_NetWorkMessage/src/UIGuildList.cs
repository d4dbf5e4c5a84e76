/*
 * Guild search result list. On Guild_Find_Ref it copies every entry in
 * GuildFindInfoManager.m_findInfo and binds each one to a pooled UIFindInfoNode row. With
 * m_autoRef off, rebuilding keeps the scroll position, and drag-finish handling lets reaching the
 * bottom request more results.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIGuildList : UINodeList<UIFindInfoNode> {
	private GuildButtonType m_type;
	protected override void Awake (){
		base.Awake ();
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent (UIEventEnum.Guild_Find_Ref, new System.Action(Ref));
		m_isNeedDragOver = true;
		m_autoRef = false;
		m_type = GuildButtonType.ALL;
	}

	private void OnDestroy(){
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent (UIEventEnum.Guild_Find_Ref, new System.Action(Ref));
	}

	private void Ref(){
		Add (new List<GuildFindInfo>(SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_findInfo.Values));
	}

	private void Add(List<GuildFindInfo> list){
		CreateNode (list.Count);
		int i = 0;
		foreach(var vInfo in list){
			// The template node shows the first entry, and m_createNode[i - 1] shows each later
			// one, matching UINodeList's row order.
			if(i == 0){
				m_node.Init(vInfo);
			}else{
				m_createNode[i - 1].Init(vInfo);
			}
			i += 1;
		}
		SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_selete = null;
		SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_seleteNode = null;
		// Scroll back only when the search type changed since the last fill, so further pages of
		// the same type keep the view where it is.
		if(SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_findType != m_type){
			ResetPosition();
			m_type = SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_findType;
		}

	}

	protected override void DragFinish ()
	{
		// Integer division: 20 entries on page 2 give 10 and load more; 25 on page 2 give 12 and
		// do not.
		if(SingleInstance.SingleInstance<GuildFindInfoManager>.instance.GetCount() / SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_page == 10){
			Vector3 v = m_view.panel.CalculateConstrainOffset (m_view.bounds.min, m_view.bounds.min);
			if (v.y <= 1f) {
				// We are at the bottom
				SingleInstance.SingleInstance<GuildFindInfoManager>.instance.SendGuildFindInfo();
			}
		}
	}
   
}
