/*
 * Switches the skill screen between two layouts on OpenInterFace. Learned and Passivity show the
 * info and list panels and hide the slots and buttons, and every other type does the reverse. Each
 * switch also hides the movie panel. Awake calls m_skillMovie.Add() once.
 */
using MessageID = MessageDefineManager.MessageID;

public class UISkillMeshControl : UnityEngine.MonoBehaviour
{
	[UnityEngine.SerializeField]
	private UnityEngine.GameObject m_skillList;
	[UnityEngine.SerializeField]
	private UnityEngine.GameObject m_skillInfo;

	[UnityEngine.SerializeField]
	private UnityEngine.GameObject m_skillSlots;
	[UnityEngine.SerializeField]
	private UnityEngine.GameObject m_skillButtons;
	[UnityEngine.SerializeField]
	private SkillMoviePanel m_skillMovie;

	// Use this for initialization
	void Awake()
	{
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<SkillType>(UIEventEnum.OpenInterFace, OpenInterface);
		m_skillMovie.Add();
	}

	void OnDestroy()
	{
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<SkillType>(UIEventEnum.OpenInterFace, OpenInterface);
	}

	void OpenInterface(SkillType type)
	{
		// Hidden first, so no switch leaves a movie panel open over the new layout.
		m_skillMovie.gameObject.SetActive(false);
		if (type == SkillType.Learned || type == SkillType.Passivity)
		{
			this.m_skillSlots.gameObject.SetActive(false);
			this.m_skillButtons.gameObject.SetActive(false);

			this.m_skillInfo.gameObject.SetActive(true);
			this.m_skillList.gameObject.SetActive(true);
		}
		else
		{
			this.m_skillSlots.gameObject.SetActive(true);
			this.m_skillButtons.gameObject.SetActive(true);

			this.m_skillInfo.gameObject.SetActive(false);
			this.m_skillList.gameObject.SetActive(false);
		}
	}
}
