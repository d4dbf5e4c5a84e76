/*
 * Shows the camp manager's four attribute values, the rank title and one highlighted rank icon.
 */
using UnityEngine;
using SingleInstance;
public class UICampMilitaryLevel : MonoBehaviour
{
	[SerializeField]
	private UILabel m_levelHead;
	[SerializeField]
	private UILabel m_levelName;
	[SerializeField]
	private UILabel m_state1;
	[SerializeField]
	private UILabel m_state2;
	[SerializeField]
	private UILabel m_state3;
	[SerializeField]
	private UILabel m_state4;
	[SerializeField]
	private GameObject[] m_icon;
	public void Ref()
	{
		m_state1.text = SingleInstance<CampManager>.instance.m_attribute[0].ToString();
		m_state2.text = SingleInstance<CampManager>.instance.m_attribute[1].ToString();
		m_state3.text = SingleInstance<CampManager>.instance.m_attribute[2].ToString();
		m_state4.text = SingleInstance<CampManager>.instance.m_attribute[3].ToString();
		// Level 0 uses a fixed language string instead of the level definition's name. Both labels
		// always get the same text.
		if (SingleInstance<CampManager>.instance.m_level == 0)
		{
			m_levelHead.text = SingleInstance<Helpers> .instance.GetLanguageString(950058);
            m_levelName.text = m_levelHead.text;
		}
		else
		{
            m_levelHead.text = SingleInstance<LanguageManager>.instance.GetValueById(SingleInstance<CampManager>.instance.m_def.m_name);
            m_levelName.text = m_levelHead.text;
		}
        // Exactly 13 icons are walked, so the icon array needs at least 13 entries. Only the icon
        // whose index equals the level is active, so a level of 13 or more hides them all.
        for (int i = 0; i < 13; i++)
		{
			if(i == SingleInstance<CampManager>.instance.m_level)
			{
				m_icon[i].SetActive(true);
			}
			else
			{
				m_icon[i].SetActive(false);
			}
		}
	}

}
