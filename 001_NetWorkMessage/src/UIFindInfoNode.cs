/*
 * Shows one guild search result and handles its selection. Init binds a GuildFindInfo to the
 * labels and hides the highlight. Click stores the guild in GuildFindInfoManager and releases
 * whichever node the manager last held, so only one row stays highlighted.
 */
using UnityEngine;

public class UIFindInfoNode : MonoBehaviour {
	[SerializeField]
	private UILabel m_level;
	[SerializeField]
	private UILabel m_name;
	[SerializeField]
	private UILabel m_leaderName;
	[SerializeField]
	private UILabel m_camp;
	[SerializeField]
	private UILabel m_number;
	[SerializeField]
	private UILabel m_limit;
	[SerializeField]
	private UISprite m_selete;
	private GuildFindInfo m_info;

	public void Init(GuildFindInfo info){
		m_info = info;
		m_level.text = info.m_level.ToString ();
		m_name.text = info.m_name;
		m_leaderName.text = info.m_leaderName;
		// Members as current over maximum; for example, 12 and 30 give "12/30".
		m_number.text = info.m_count.ToString () + "/" + info.m_maxcount.ToString ();
		  
		// A limit of -1 shows a fixed text; any other limit is inserted into a format text.
		if (info.m_limit != -1) {
			string str = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(600057);
			str = string.Format (str, info.m_limit);
			m_limit.text = str;
		} else {
			m_limit.text = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(600055);
		}
		m_selete.gameObject.SetActive(false);

		// Camp values other than 1 or 2 leave the label untouched, so a reused row keeps its
		// earlier camp text.
		if (m_info.m_camp == 2) {
			m_camp.text = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(500002);
		} else if (m_info.m_camp == 1) {
			m_camp.text = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(500001);
		}
	}

	public void Release(){
		m_selete.gameObject.SetActive(false);
	}
    
	public void Click(){
		SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_selete = m_info;
		if (SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_seleteNode != null) {
			SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_seleteNode.Release();
		}
		SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_seleteNode = this;
		m_selete.gameObject.SetActive(true);
	}
}
