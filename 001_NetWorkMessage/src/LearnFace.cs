/*
 * Shows and hides the learning panel object. Open runs on the Open_LearnFace event for a skill and
 * activates m_face, and Close deactivates it. The subscription lives from Awake to OnDestroy.
 */
using UnityEngine;

/// <summary>
/// desc:打开学习界面按钮
/// </summary>
public class LearnFace : MonoBehaviour {
    [SerializeField]
    GameObject m_face;
    [SerializeField]
    NeedItemSlot m_slot1;
    [SerializeField]
    NeedItemSlot m_slot2;
    [SerializeField]
    UIButton m_learnBtn;
    void Awake()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<Skill>(UIEventEnum.Open_LearnFace, Open);
    }
    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<Skill>(UIEventEnum.Open_LearnFace, Open);
    }
    void Open(Skill skill)
    {
        m_face.SetActive(true);
        SkillDef skillDef = skill.GetInfo();

    }
    public void Close()
    {
        m_face.SetActive(false);
    }
}
