/*
 * Fills one donation row from a DonationDef: both reward amounts and the cost as plain numbers,
 * the name through LanguageManager, and the cost icon chosen by cost type.
 */
using UnityEngine;

public class UIDonationNode : MonoBehaviour {
	[SerializeField]
	private UILabel m_cost;
	[SerializeField]
	private UILabel m_get1;
	[SerializeField]
	private UILabel m_get2;
	[SerializeField]
	private UILabel m_name;
	[SerializeField]
	private UISprite m_icon;
	[SerializeField]
	private UISprite m_type;

	public void SetData(DonationDef def){
		m_get1.text = def.m_get1.ToString ();
		m_get2.text = def.m_get2.ToString ();
		m_name.text = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(def.m_name);
		m_cost.text = def.m_cost.ToString ();
		// Only cost type 1 gets the first icon; every other value gets the second.
		if (def.m_costtype == 1) {
			m_type.spriteName = "1icon_jingbi";
		} else {
			m_type.spriteName = "1icon_yuanbao";
		}
	}
}
