/*
 * Switches between the joined-guild view and the find-or-create view according to
 * GuildInfo.m_haveGuild. Ref runs once on Awake and again on Guild_Create_Sus and Guild_Show. Each
 * time it sends a guild query, then activates one view and calls its Init. Close shuts the UIGuild
 * panel and restores the bottom buttons.
 */
using UnityEngine;

public class UIGuildControl : MonoBehaviour {
	[SerializeField]
	private UIFindorCreateFace m_findOrCreateFace;
	[SerializeField]
	private UIJoinedFace m_JoinFace;
	private void Awake(){
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent (UIEventEnum.Guild_Create_Sus,new System.Action(Ref));
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Guild_Show, new System.Action(Ref));
		Ref ();
	}

	private void OnDestroy(){
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent (UIEventEnum.Guild_Create_Sus,new System.Action(Ref));
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Guild_Show,new System.Action(Ref));
	}

	private void Ref(){
		SingleInstance.SingleInstance<GuildFindInfoManager>.instance.SendFindGuild ();
		if(SingleInstance.SingleInstance<GuildInfo>.instance.m_haveGuild){
			m_JoinFace.gameObject.SetActive(true);
			m_JoinFace.Init();
			m_findOrCreateFace.gameObject.SetActive(false);
		}else{
			m_JoinFace.gameObject.SetActive(false);
			// Activating before Init lets the view's Awake and OnEnable run first, so listeners
			// for the event Init raises are already registered.
			m_findOrCreateFace.gameObject.SetActive(true);
			m_findOrCreateFace.Init();
		}
	}

    public void Close()
    {
		SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIGuild>(PanelShowStyle.CenterScaleBigNomal);
        SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.bIsBottomFlag = true;
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<bool,System.Action>(UIEventEnum.BottomBtns, true, null);
		SingleInstance.SingleInstance<GuildInfo>.instance.SendCloseGuildAuctionMsg ();
    }
}
