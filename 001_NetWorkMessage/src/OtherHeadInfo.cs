/*
 * Listens to two events: selection changes from the scene events and HP changes from the UI
 * events. It registers both in Awake and removes the same handlers in OnDestroy, so a destroyed
 * panel gets no more calls.
 */
using UnityEngine;

/// <summary>
/// Head info of the character the player has selected: shown with its name, level and HP while a
/// character is selected, hidden otherwise.
/// </summary>
public class OtherHeadInfo : MonoBehaviour
{
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_level;
    [SerializeField]
    private UILabel m_hp;
    [SerializeField]
    private GameObject m_root;

    void Awake()
    {
        Scene.SceneEventManager.instance.AddEvent<MessageCharacterController>(Scene.SceneEventEnum.SeleteCharacterChange, SeleteChange);
        UIEventManager.instance.AddEvent<int, int>(UIEventEnum.OtherHeadHpInfoChange, ChangeHpInfo);
    }

    void Start()
    {
        // A null selection hides the root, so the panel starts hidden until the first selection
        // event.
        SeleteChange(null);
    }

    void OnDestroy()
    {
        Scene.SceneEventManager.instance.RemoveEvent<MessageCharacterController>(Scene.SceneEventEnum.SeleteCharacterChange, SeleteChange);
        UIEventManager.instance.RemoveEvent<int, int>(UIEventEnum.OtherHeadHpInfoChange, ChangeHpInfo);
    }

    void SeleteChange(MessageCharacterController character)
    {
        // A character without info counts as no selection, because every label reads from m_info.
        bool show = character != null && character.m_info != null;
        m_root.SetActive(show);
        if (show)
        {
            m_name.text = character.m_info.m_name;
            m_level.text = character.m_info.m_level.ToString();
            ChangeHpInfo(character.m_info.m_HP, character.m_info.m_maxHP);
        }
    }

    void ChangeHpInfo(int hp, int maxHp)
    {
        // Writes current over max, so hp 35 and maxHp 100 show "35/100".
        m_hp.text = hp + "/" + maxHp;
    }
}
