using System.Collections.Generic;
using UnityEngine;
using SingleInstance;
using ProtoNetWorkMessage;

/// <summary>
/// Role creation: a typed name and one career of the career items; the game server answers with
/// the new role (gs2c_create_player_ret).
/// </summary>
public class CreateRole : MonoBehaviour
{
    [SerializeField]
    private UIInput m_name;
    [SerializeField]
    private List<CareerItem> m_careers;

    private CareerItem m_choiceCareer;

    void Awake()
    {
        SingleInstance<UILoginBroadcastEvent>.instance.AddEvent(LoginBroadcast.Create_Init, Show);
        SingleInstance<UILoginBroadcastEvent>.instance.AddEvent<CareerItem>(LoginBroadcast.Create_Career, ChoiceCareer);
    }

    void OnDestroy()
    {
        SingleInstance<UILoginBroadcastEvent>.instance.RemoveEvent(LoginBroadcast.Create_Init, Show);
        SingleInstance<UILoginBroadcastEvent>.instance.RemoveEvent<CareerItem>(LoginBroadcast.Create_Career, ChoiceCareer);
    }

    /// <summary>
    /// An empty name and the first career.
    /// </summary>
    private void Show()
    {
        m_name.value = string.Empty;
        m_choiceCareer = null;
        foreach (CareerItem item in m_careers)
        {
            item.Init();
        }
        if (m_careers.Count > 0)
        {
            ChoiceCareer(m_careers[0]);
        }
    }

    private void ChoiceCareer(CareerItem item)
    {
        if (m_choiceCareer != null)
        {
            m_choiceCareer.Normal();
        }
        m_choiceCareer = item;
        m_choiceCareer.Disabled();
    }

    /// <summary>
    /// An empty name or one holding a banned word is refused with a hint; otherwise the request goes.
    /// </summary>
    public void CreateOnClick()
    {
        string name = m_name.value.Trim();
        if (name == string.Empty)
        {
            NetworkHelper.OpenCommonHint(Helpers.Language(902603), false);
            return;
        }
        foreach (KeywordDef keyword in SingleInstance<KeywordDefManager>.instance.data.Values)
        {
            if (name.Contains(keyword.m_key))
            {
                NetworkHelper.OpenCommonHint(Helpers.Language(10110), false);
                return;
            }
        }
        c2gs_create_player msg = new c2gs_create_player();
        msg.name = name;
        msg.career = (int)m_choiceCareer.career;
        SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_create_player);
        NetworkHelper.OpenHoldOn();
    }

    /// <summary>
    /// Back to the role list when the account has roles.
    /// </summary>
    public void BackOnClick()
    {
        if (SingleInstance<ChoiceRoleData>.instance.roles.Count > 0)
        {
            NetworkHelper.ChoiceRole(NetworkHelper.State.CreateRole);
        }
    }
}
