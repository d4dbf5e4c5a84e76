/*
 * One award icon in a retrieval row. SetData builds an Item from the award id and shows its icon,
 * quality frame and amount, plus the lock for bound awards. A click, registered in Awake, opens
 * goods tips for the stored m_item.
 */
using UnityEngine;

public class ResPro : MonoBehaviour {

	[SerializeField] UISprite m_Icon;
	[SerializeField] GameObject m_lock;
	[SerializeField] UISprite m_qualityIcon;
	[SerializeField] UILabel m_count;
	
	public Item m_item;
	
	void Awake() {
		UIEventListener.Get(this.gameObject).onClick = CallBack;
	}
	
	public void SetData(AwardMap map) {
		m_item = new Item(map.ItemId);
		m_Icon.spriteName = m_item.Icon;
		if (m_lock) {
			m_lock.SetActive(map.IsBund);
		}
		m_qualityIcon.spriteName = SingleInstance.SingleInstance<Helpers>.instance.GetQualityIconName(m_item.Quality);
		m_count.text = map.Count.ToString();
	}
	
	void CallBack(GameObject o) {
		// m_item is set only by SetData, so the tips show the most recently assigned award.
		SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER,m_item,false);
	}
}
