using UnityEngine;
using SingleInstance;
using ProtoNetWorkMessage;

/// <summary>
/// The icon of a skill-wheel slot on the skill-setting screen. Its skill can be dragged away, and
/// a skill dropped on it (NGUI's OnDrop with the dragged icon) takes this slot: the wheel changes
/// and the server is told. Disabled while the slot is empty, so there is nothing to drag.
/// </summary>
public class UISkillButtonDragItem : MonoBehaviour
{
    public SkillDef m_def;

    void OnDrop(GameObject dragged)
    {
        UISkillButtonDragItem item = dragged == null ? null : dragged.GetComponent<UISkillButtonDragItem>();
        UISkillSlot slot = GetComponentInParent<UISkillSlot>();
        if (item == null || item == this || !item.enabled || item.m_def == null || slot == null)
        {
            return;
        }
        SingleInstance<MainCharacterSkills>.instance.SetSlot(slot.m_index, item.m_def.m_id);
        c2gs_set_skill msg = new c2gs_set_skill();
        msg.skill_id = item.m_def.m_id;
        msg.position = slot.m_index;
        SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_set_skill);
    }
}
