/*
 * Fills the leader name labels from the camp manager and shows the sprite for the player's camp.
 */
using UnityEngine;
using SingleInstance;

public class UICampNameList : MonoBehaviour
{
	[SerializeField]
	private UILabel[] m_label;
	[SerializeField]
	private UISprite m_fei;
	[SerializeField]
	private UISprite m_bai;
    public void Ref()
	{
		string[] leaderNameList = SingleInstance<CampManager>.instance.m_leaderNames;
		// If the names are not set yet, it returns before touching any labels or sprites.
		if(leaderNameList == null)
		{
			return;
		}
		// Writes only as many labels as both arrays allow. For example, 5 labels and 3 names fill
		// the first 3, and the rest keep their old text.
		int count = m_label.Length <= leaderNameList.Length ? m_label.Length : leaderNameList.Length;
		for (int i = 0; i < count; i++)
		{
		    string name = leaderNameList[i];
			// Null or empty names show a placeholder text.
			if(string.IsNullOrEmpty(name))
			    m_label[i].text = Helpers.Language(902381);
			else
			    m_label[i].text = name;
		}
		if(SingleInstance<CampManager>.instance.m_campID == (int)CampDef.SHU)
		{
			m_fei.gameObject.SetActive(false);
			m_bai.gameObject.SetActive(true);
		}
		else if(SingleInstance<CampManager>.instance.m_campID == (int)CampDef.WEI)
		{
			m_fei.gameObject.SetActive(true);
			m_bai.gameObject.SetActive(false);
		}
	}
}
