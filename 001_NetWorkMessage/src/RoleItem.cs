/*
 * Init copies a player_info into the labels and marks the item selected when its player_id equals
 * ChoiceRoleData's usePlayerId. A click sends Choie_RoleClick with the item on the login
 * broadcast.
 */
using UnityEngine;
using SingleInstance;
using ProtoNetWorkMessage;

/// <summary>
/// One role of the role choice list: name, level and career; the chosen role is drawn selected.
/// </summary>
public class RoleItem : MonoBehaviour
{
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_level;
    [SerializeField]
    private UILabel m_career;
    [SerializeField]
    private GameObject m_selected;

    private player_info m_data;

    public player_info data
    {
        get { return m_data; }
    }

    public void Init(player_info data)
    {
        m_data = data;
        m_name.text = data.name;
        m_level.text = data.level.ToString();
        m_career.text = Helpers.GetCareer((CommonEnum.Career_Type)data.career);
        m_selected.SetActive(data.player_id == SingleInstance<ChoiceRoleData>.instance.usePlayerId);
        // The item is shown only after every label is filled.
        gameObject.SetActive(true);
    }

    public void ButtonOnClick()
    {
        // Receivers get the item itself, so they read the role through data.
        SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.Choie_RoleClick, this);
    }
}
