/*
 * Passes each Refresh_SkillList event's skill list and type to the UISkillList, always with 1 as
 * the third argument. Awake also fills the label from language entry 320981.
 */
using System.Collections.Generic;

using System;

public class UISkillListRef : UnityEngine.MonoBehaviour
{
	[UnityEngine.SerializeField]
	private UISkillList m_list;

	[UnityEngine.SerializeField]
	private UILabel m_text;
	// Use this for initialization
	void Awake()
	{
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<List<Skill>, SkillType>(UIEventEnum.Refresh_SkillList, Refresh);

		// Turns each literal "/n" in the language text into a real line break.
		this.m_text.text = Helpers.Language(320981).Replace("/n", "\n");
	}

	void OnDestroy()
	{
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<List<Skill>, SkillType>(UIEventEnum.Refresh_SkillList, Refresh);
	}

	void Refresh(List<Skill> list, SkillType type)
	{
		this.m_list.Ref(list, type, 1);
	}
}
