/*
 * One filter button of the guild search; it acts as a radio group with its siblings through the
 * Guild_Find_TypeChange event. Clicking a new type stores it in GuildFindInfoManager, resets the
 * page to 0, sends a search and highlights this button. It then broadcasts so the other buttons
 * grey out, and Guild_InitFindFace restores the default look. A Find button only sends a search by
 * name and never changes its look.
 */
using UnityEngine;

public class UIGuildFindTypeButton : MonoBehaviour {
	[SerializeField]
	private GuildButtonType m_type;
	[SerializeField]
	private UISprite m_spr;
	[SerializeField]
	private UISprite m_back;
	[SerializeField]
	private UILabel m_name;

	[SerializeField]
	private GameObject m_choose;
	[SerializeField]
	private GameObject m_normal;

	private void Awake(){
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<GuildButtonType>(UIEventEnum.Guild_Find_TypeChange, new System.Action<GuildButtonType>(Ref));
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Guild_InitFindFace, new System.Action(Init));
		UIEventListener.Get (this.gameObject).onClick = ClickBtn;
	}

	private void OnDestroy(){
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<GuildButtonType>(UIEventEnum.Guild_Find_TypeChange, new System.Action<GuildButtonType>(Ref));
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Guild_InitFindFace, new System.Action(Init));
	}

	/// <summary>
	/// Default look: Recommend starts deselected, and any other non-Find type, such as ALL, starts
	/// selected.
	/// </summary>
	private void Init(){
		if(m_type == GuildButtonType.Find){
			return;
		}
		if(m_type == GuildButtonType.Recommend){
			m_back.spriteName = "1fra_mingchenkuang2";
			// m_normal and m_choose are optional and are swapped only when both are set; otherwise
			// only the label colour marks the state.
			if(m_normal != null && m_choose != null){
				m_normal.SetActive(true);
				m_choose.SetActive(false);
			}else{
				m_name.color = new Color(0.88627450f,0.88627450f,0.88627450f);
			}
			m_spr.gameObject.SetActive(false);
		}else{
			if(m_normal != null && m_choose != null){
				m_normal.SetActive(false);
				m_choose.SetActive(true);
			}
			m_back.spriteName = "1fra_mingchenkuang1";
			m_name.color = new Color(0.93333334f,0.78823530f, 0.4f);
			m_spr.gameObject.SetActive(true);
		}

	}

	private void Ref(GuildButtonType type){
		if(m_type == GuildButtonType.Find){
			return;
		}
		// The button matching the broadcast type only resets its back sprite, because ClickBtn
		// already set the rest of its selected look.
		if(type == m_type){
			m_back.spriteName = "1fra_mingchenkuang1";
		}else{
			if(m_normal != null && m_choose != null){
				m_normal.SetActive(true);
				m_choose.SetActive(false);
				m_back.spriteName = "1fra_mingchenkuang2";
			}else{
				m_back.spriteName = "1fra_mingchenkuang2";
			}
			m_name.color = new Color(0.8862745f, 0.8862745f, 0.8862745f);
			m_spr.gameObject.SetActive(false);
		}
	}

	public void ClickBtn(GameObject sender){
		// Clicking the type already selected does nothing, so no duplicate search is sent.
		if(SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_findType == m_type && m_type != GuildButtonType.Find){
			return;
		}
		// A name search with an empty name shows text 70138 as a message instead of sending.
		if(m_type == GuildButtonType.Find && SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_findName == string.Empty){
			SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(70138));
			return;
		}
		if(m_type != GuildButtonType.Find){
			SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_findType = m_type;
		}
		// Every new search starts again from the first page.
		SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_page = 0;
		SingleInstance.SingleInstance<GuildFindInfoManager>.instance.SendGuildFindInfo ();
		if(m_type == GuildButtonType.Find){
			return;
		}
		if(m_normal != null && m_choose != null){
			m_normal.SetActive(false);
			m_choose.SetActive(true);
			m_back.spriteName = "1fra_mingchenkuang1";
		}else{
			m_back.spriteName = "1fra_mingchenkuang1";
		}
		m_name.color = new Color(0.93333334f,0.78823530f, 0.4f);
		m_spr.gameObject.SetActive(true);
		SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<GuildButtonType>(UIEventEnum.Guild_Find_TypeChange, m_type);
	}
}
