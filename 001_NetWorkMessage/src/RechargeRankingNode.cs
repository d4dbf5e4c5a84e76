/*
 * Shows one recharge ranking row from a data record, with a badge sprite only for ranks 1 to 3;
 * Hide deactivates the row until SetData runs again.
 */
using UnityEngine;

public class RechargeRankingNode : MonoBehaviour {

	[SerializeField]
	private UILabel m_orderNum;
	[SerializeField]
	private UISprite m_orderSprite;
	[SerializeField]
	private UILabel m_name;
	[SerializeField]
	private UILabel m_occ;
	[SerializeField]
	private UILabel m_combatPower;
	[SerializeField]
	private UILabel m_level;

	public void SetData(RechareRankingData data)
	{			
		gameObject.SetActive(true);
		m_orderNum.text = data.order.ToString ();
		m_name.text = data.name;
		m_occ.text = data.occ;
		m_combatPower.text = data.combatPower.ToString ();
		m_level.text = data.roleLevel.ToString ();
		// Turned back on at each call because the default case hides it, so a row reused for rank
		// 2 after rank 7 still shows its badge.
		m_orderSprite.gameObject.SetActive(true);
		switch (data.order) {
		case 1:
			m_orderSprite.spriteName = "fra_chongzhidi1";
			break;
		case 2:
			m_orderSprite.spriteName = "fra_chongzhidi2";
			break;
		case 3:
			m_orderSprite.spriteName = "fra_chongzhidi3";
			break;
		default:
			m_orderSprite.gameObject.SetActive(false);
			break;
		}
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}
}
