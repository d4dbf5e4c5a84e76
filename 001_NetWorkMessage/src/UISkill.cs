using UnityEngine;

/// <summary>
/// The skill panel: a tab of active and one of passive skills; m_rowIndex is the row the next
/// opening scrolls to (set by the callers before they open it). Its close button closes it by
/// itself (CloseSkillButton).
/// </summary>
public class UISkill : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UISkill";

    public static int m_rowIndex = 0;

    private SkillType m_type = SkillType.Actively;
    private Transform m_view;

    void Start()
    {
        name = Name;
        InitResource(Name, InitResourceOver);
    }

    void InitResourceOver(bool state)
    {
        if (!state)
            return;
        m_view = transform.FindChild(Name + "(Clone)");
        UIEventListener.Get(m_view.Find("ActivelyBtn").gameObject).onClick = x => SetType(SkillType.Actively);
        UIEventListener.Get(m_view.Find("PassivityBtn").gameObject).onClick = x => SetType(SkillType.Passivity);
        SetType(m_type);
    }

    /// <summary>
    /// Shows the tab of this skill type.
    /// </summary>
    public void SetType(SkillType type)
    {
        m_type = type;
        Ref();
        // The skills of the tab are listed (MainCharacterSkills answers with Refresh_SkillList).
        SingleInstance<UIEventManager>.instance.OnEvent<SkillType>(UIEventEnum.SkillType_Click, type);
    }

    private void Ref()
    {
        if (m_view == null)
            return;
        m_view.Find("Actively").gameObject.SetActive(m_type == SkillType.Actively);
        m_view.Find("Passivity").gameObject.SetActive(m_type == SkillType.Passivity);
    }

    public override bool IsShield()
    {
        return true;
    }
}
