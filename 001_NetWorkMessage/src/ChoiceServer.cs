/*
 * Builds and runs the server-selection screen. On the ChoiceServer_Init broadcast it fills the
 * left column of area buttons from ServerDataManager. Slot 0 is kept for the recommended list,
 * slot 1 for servers where the player already has a role (when there are any), and the remaining
 * slots hold one region each. It then selects the first area automatically. Picking an area fills
 * the right grid with ServerItem entries. Picking a server stores it as
 * ServerDataManager.choiceServer and switches the state machine to GS_RecentServer.
 */
using UnityEngine;
using System.Collections.Generic;
using SingleInstance;

public class ChoiceServer : MonoBehaviour
{
    [SerializeField]
    private UIPanel m_areaPanel;
    [SerializeField]
    private UIPanel m_serverPanel;
    [SerializeField]
    private UIGrid m_areaGrid;
    [SerializeField]
    private UIGrid m_serverGrid;
    [SerializeField]
    private List<ServerAreaItem> m_area;
    [SerializeField]
    private List<ServerItem> m_server;

    /// <summary>
    /// The area currently drawn in its disabled (selected) style, remembered so the next selection
    /// can restore it to normal.
    /// </summary>
    private ServerAreaItem m_choiceArea;

    #region 内部事件

    /// <summary>
    /// Handlers are added here and removed in OnDestroy, so the login broadcasts reach this
    /// component only while it exists.
    /// </summary>
    private void Awake()
    {
        SingleInstance<UILoginBroadcastEvent>.instance.AddEvent(LoginBroadcast.ChoiceServer_Init, Show);
        SingleInstance<UILoginBroadcastEvent>.instance.AddEvent<ServerAreaItem>(LoginBroadcast.ChoiceServer_Area, ChoiceBigArea);
        SingleInstance<UILoginBroadcastEvent>.instance.AddEvent<ServerItem>(LoginBroadcast.ChoiceServer_Server, ChoiceSmallServer);
    }

    private void OnDestroy()
    {
        SingleInstance<UILoginBroadcastEvent>.instance.RemoveEvent(LoginBroadcast.ChoiceServer_Init, Show);
        SingleInstance<UILoginBroadcastEvent>.instance.RemoveEvent<ServerAreaItem>(LoginBroadcast.ChoiceServer_Area, ChoiceBigArea);
        SingleInstance<UILoginBroadcastEvent>.instance.RemoveEvent<ServerItem>(LoginBroadcast.ChoiceServer_Server, ChoiceSmallServer);
    }

    #endregion

    /// <summary>
    /// Slot layout: with role servers present and 3 regions, Constitute is asked for 5 slots; slot
    /// 0 is the recommended list, slot 1 the role list, and slots 2 to 4 the regions.
    /// </summary>
    private void Show()
    {
        Dictionary<string, List<ServerData>> servers = SingleInstance<ServerDataManager>.instance.servers;
        List<ServerData> yetRoles = SingleInstance<ServerDataManager>.instance.yetRoleServers;
        if (yetRoles.Count > 0)
        {
            Helpers.Constitute(ref m_area, servers.Count + 2, false);
            m_area[1].Init(1, Helpers.Language(10114), yetRoles);
        }
        else
        {
            Helpers.Constitute(ref m_area, servers.Count + 1, false);
        }

        // Slot 0 is initialised only when a recommendation exists; otherwise it is neither filled
        // nor hidden here.
        if (SingleInstance<ServerDataManager>.instance.recommendServer.Count > 0)
        {
            m_area[0].Init(0, Helpers.Language(960261), SingleInstance<ServerDataManager>.instance.recommendServer);//推荐服务器
        }

        // i starts just past the reserved slots and only advances when a slot is filled; the bound
        // check keeps extra regions from writing past the list.
        int i = yetRoles.Count <= 0 ? 1 : 2;
        foreach (var server in servers)
        {
            if (i < m_area.Count)
            {
                m_area[i].Init(i++, server.Key, server.Value);
            }
        }
        // Slots left over after the last region are hidden.
        for (int til = i; til < m_area.Count; til++)
        {
            m_area[til].Reset();
        }

        // Returns the area list to its origin and retargets any SpringPanel, so a running spring
        // does not pull the list back to an old offset.
        m_areaPanel.transform.localPosition = Vector3.zero;
        m_areaPanel.clipOffset = Vector2.zero;
        SpringPanel springPanel = m_areaPanel.GetComponent<SpringPanel>();
        if (springPanel != null)
        {
            springPanel.target = Vector3.zero;
        }

        m_areaGrid.Reposition();

        // Clicking slot 0 goes through the same broadcast as a user click, so ChoiceBigArea fills
        // the server grid straight away.
        if (yetRoles.Count > 0 || servers.Count > 0)
        {
            m_area[0].ButtonOnClick();
            m_serverGrid.gameObject.SetActive(true);
        }
        else
        {
            m_serverGrid.gameObject.SetActive(false);
        }

        // With no regions, the only way out is a hint whose confirm callback quits the
        // application.
        if (servers.Count == 0)
        {
            SingleInstance<UIManager>.instance
                    .OpenUI<UICommonHint>(PanelShowStyle.Nomal)
                    .SetHint(HintType.Sure, Helpers.Language(952711).Replace("/n", "\n"), Helpers.Language(70001), ()=>{
                       Application.Quit();
                    });
        }
    }

    /// <summary>
    /// Selection is exclusive: the previous area goes back to Normal and the new one is Disabled,
    /// so it cannot be clicked again while it is shown.
    /// </summary>
    private void ChoiceBigArea(ServerAreaItem area)
    {
        if (m_choiceArea != null)
        {
            m_choiceArea.Normal();
        }
        m_choiceArea = area;
        m_choiceArea.Disabled();

        List<ServerData> serverData = area.data;
        // Items with an index past serverData.Count are hidden rather than removed.
        Helpers.Constitute(ref m_server, serverData.Count, false);
        for (int til = 0; til < m_server.Count; til++)
        {
            if (til < serverData.Count)
            {
                m_server[til].Init(serverData[til]);
            }
            else
            {
                m_server[til].Reset();
            }
        }

        // Resets the server list scroll in the same way as the area list in Show.
        m_serverPanel.transform.localPosition = Vector3.zero;
        m_serverPanel.clipOffset = Vector2.zero;
        SpringPanel springPanel = m_serverPanel.GetComponent<SpringPanel>();
        if (springPanel != null)
        {
            springPanel.target = Vector3.zero;
        }

        m_serverGrid.Reposition();
    }

    /// <summary>
    /// Only the choice is stored here; the recent-server screen shows it, and entering the game is
    /// a separate step there.
    /// </summary>
    private void ChoiceSmallServer(ServerItem server)
    {
        SingleInstance<ServerDataManager>.instance.choiceServer = server.data;
        SingleInstance<GameStateMachine>.instance.NextState(new GS_RecentServer());
    }

    /// <summary>
    /// Goes back without changing choiceServer.
    /// </summary>
    public void BackOnClick()
    {
        SingleInstance<GameStateMachine>.instance.NextState(new GS_RecentServer());
    }
}
