/*
 * Hosts the view for a player without a guild. Awake subscribes to Guild_Ref_Join and requests the
 * guild list. Init raises Guild_InitFindFace, which resets the type buttons. The create sub-panel
 * is hidden on each enable and opens only through OpenCreateFace.
 */
using UnityEngine;

public class UIFindorCreateFace : MonoBehaviour {
	[SerializeField]
	private CreateInterFace m_createInterFace;
	[SerializeField]
	private UILabel m_findKey;
	[SerializeField]
	private UIGuildFindTypeButton m_allButton;
	[SerializeField]
	private UISprite m_gou;

	private void Awake(){
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Guild_Ref_Join, new System.Action(Ref));
		SingleInstance.SingleInstance<GuildFindInfoManager>.instance.SendGuildFindInfo();
	}

	private void OnDestroy(){
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Guild_Ref_Join, new System.Action(Ref));
	}

	public void Ref(){

	}

	public void Init(){
		SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_InitFindFace);
	}

	public void OpenCreateFace(){
		ShowCreateFace (true);
	}

	public void OnEnable(){
		ShowCreateFace (false);
	}

	private void ShowCreateFace(bool active){
		// The create panel reference is optional; without it, showing and hiding do nothing.
		if (m_createInterFace != null) {
			m_createInterFace.gameObject.SetActive(active);
		}
	}

	public void Find(){
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Guild_Ref_Join, new System.Action(Ref));
	}

	public void Join(){
		SingleInstance.SingleInstance<GuildFindInfoManager>.instance.SendJoin ();
	}

	public void HaveCampGuild(){
		// Flips m_campShow: 1 becomes 0, and any other value becomes 1.
		if (SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_campShow == 1) {
			SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_campShow = 0;
		} else {
			SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_campShow = 1;
		}
	}
}
