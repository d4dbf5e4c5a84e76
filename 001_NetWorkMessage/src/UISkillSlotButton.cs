/// <summary>
/// Fills the serialized slots from SetSkillSlot events. Each array entry is a skill id looked up in
/// SkillDefManager, and 0 clears that slot. Only the first min(array length, slot count) entries
/// are used. With 4 slots, a 6-entry array leaves entries 4 and 5 unread, and a 2-entry array
/// leaves slots 2 and 3 unchanged.
/// </summary>
public class UISkillSlotButton : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField]
    UISkillSlot[] m_slots;

    int m_length;

    // Use this for initialization
    void Awake()
    {
        this.m_length = m_slots.Length;
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int[]>(
            UIEventEnum.SetSkillSlot, SetSkillButton);
    }

    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int[]>(
            UIEventEnum.SetSkillSlot, SetSkillButton);
    }

    void SetSkillButton(int[] slots)
    {
        int loop = slots.Length <= m_length ? slots.Length : m_length;
        for (int i = 0; i < loop; i++)
        {
            if (slots[i] != 0)
            {
                SkillDef skillDef = SingleInstance.SingleInstance<SkillDefManager>.instance.GetDataByID(slots[i]);
                m_slots[i].SetSkill(skillDef);
            }
            else
                m_slots[i].SetSkill(null);
        }
    }

    void Click(UnityEngine.GameObject go)
    {

    }
}
