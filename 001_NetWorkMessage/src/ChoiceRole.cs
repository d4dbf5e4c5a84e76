/*
 * Role selection screen driven by login broadcasts: Awake subscribes Show to the init broadcast
 * and ChoiceRoleItem to role clicks, and OnDestroy removes both. Show fills the rows from the role
 * list held by the shared ChoiceRoleData. A click stores the clicked role's id there and redraws.
 * Entering sends that stored id to the map server, and creating hands the state machine a new
 * GS_CreateRole.
 */
using System.Collections.Generic;
using UnityEngine;
using SingleInstance;
using ProtoNetWorkMessage;

/// <summary>
/// Role choice: the account's roles, the chosen one highlighted; entering sends c2gs_enter_game
/// with it.
/// </summary>
public class ChoiceRole : MonoBehaviour
{
    [SerializeField]
    private UIGrid m_grid;
    [SerializeField]
    private List<RoleItem> m_roles;

    void Awake()
    {
        SingleInstance<UILoginBroadcastEvent>.instance.AddEvent(LoginBroadcast.Choie_Init, Show);
        SingleInstance<UILoginBroadcastEvent>.instance.AddEvent<RoleItem>(LoginBroadcast.Choie_RoleClick, ChoiceRoleItem);
    }

    void OnDestroy()
    {
        SingleInstance<UILoginBroadcastEvent>.instance.RemoveEvent(LoginBroadcast.Choie_Init, Show);
        SingleInstance<UILoginBroadcastEvent>.instance.RemoveEvent<RoleItem>(LoginBroadcast.Choie_RoleClick, ChoiceRoleItem);
    }

    private void Show()
    {
        List<player_info> roles = SingleInstance<ChoiceRoleData>.instance.roles;
        Helpers.Constitute(ref m_roles, roles.Count, false);
        for (int i = 0; i < m_roles.Count; i++)
        {
            if (i < roles.Count)
            {
                m_roles[i].Init(roles[i]);
            }
            else
            {
                // Rows beyond the role count are hidden, so a shorter list leaves no stale rows
                // showing.
                m_roles[i].gameObject.SetActive(false);
            }
        }
        // Runs after rows change visibility so the grid lays out only the active ones.
        m_grid.Reposition();
    }

    private void ChoiceRoleItem(RoleItem item)
    {
        SingleInstance<ChoiceRoleData>.instance.usePlayerId = item.data.player_id;
        // Every row is re-initialised so the display follows the new usePlayerId.
        Show();
    }

    public void EnterGameOnClick()
    {
        long playerId = SingleInstance<ChoiceRoleData>.instance.usePlayerId;
        // ChoiceRoleData.Init sets the id to 0 when the list is empty, so nothing is sent without
        // a role.
        if (playerId != 0)
        {
            c2gs_enter_game msg = new c2gs_enter_game();
            msg.player_id = playerId;
            SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_enter_game);
            NetworkHelper.OpenHoldOn();
        }
    }

    public void CreateOnClick()
    {
        SingleInstance<GameStateMachine>.instance.NextState(new GS_CreateRole());
    }
}
