/// <summary>
/// Shows one slot's skill. SetSkill stores the definition, enables the drag item only when it is
/// not null and gives the item the same definition. It then resets the icon's SkillMask and shows
/// the icon sprite, or hides the icon for null. Awake takes that mask from the icon, so SetSkill
/// needs m_icon assigned.
/// </summary>
public class UISkillSlot : UnityEngine.MonoBehaviour
{

	[UnityEngine.SerializeField]
	private UILabel m_level;

	[UnityEngine.SerializeField]
	private UISprite m_icon;
	[UnityEngine.SerializeField]
	public int m_index;

    [UnityEngine.SerializeField]
    public UISkillButtonDragItem m_item;

    public SkillDef m_def;
    SkillMask m_sm;
	// Use this for initialization
	void Awake()
	{
		if (m_icon != null)
		{
			m_sm = m_icon.GetComponent<SkillMask>();
			m_sm.Set();
		}
	}

	public void SetSkill(SkillDef def)
	{
        m_def = def;
        if (def == null)
        {
            m_item.enabled = false;
        }
        else
        {
            m_item.enabled = true;
        }
        m_item.m_def = def;
		m_sm.Set();
		if (def != null)
		{
			m_icon.gameObject.SetActive( true);
			m_icon.spriteName = def.m_icon;
		}
		else
		{
			m_icon.gameObject.SetActive(false);
		}
	}
}
