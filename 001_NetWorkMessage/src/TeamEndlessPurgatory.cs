/*
 * Shows the team tower figures kept by EndlessPurgatoryManager and sends the enter and buy
 * requests to the map server. Show sets the fixed texts and then calls Refresh. Refresh runs again
 * whenever one of the two success events registered in Awake arrives, so the labels follow the
 * manager's counts without polling.
 */
using ProtoNetWorkMessage;
using UnityEngine;

/// <summary>
/// Team tab of the purgatory panel: the best wave reached, the challenges left, the rules, and
/// entering the team tower (only in a team, with a challenge left) or buying a challenge.
/// </summary>
public class TeamEndlessPurgatory : MonoBehaviour
{
    [SerializeField]
    private UILabel m_maxLayerText;
    [SerializeField]
    private UILabel m_maxLayer;
    [SerializeField]
    private UILabel m_surplus;
    [SerializeField]
    private UILabel m_plus;
    [SerializeField]
    private UILabel m_ruleTitle;
    [SerializeField]
    private UILabel m_rule;

    void Awake()
    {
        // Each AddEvent here is paired with a RemoveEvent in OnDestroy.
        UIEventManager.instance.AddEvent(UIEventEnum.PurgatoryTeamBuyTimeSuccess, Refresh);
        UIEventManager.instance.AddEvent(UIEventEnum.PurgatoryTeamPlusSuccess, Refresh);
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.PurgatoryTeamBuyTimeSuccess, Refresh);
        UIEventManager.instance.RemoveEvent(UIEventEnum.PurgatoryTeamPlusSuccess, Refresh);
    }

    public void Show()
    {
        gameObject.SetActive(true);
        m_maxLayerText.text = Helpers.Language(360003);
        m_ruleTitle.text = Helpers.Language(360004);
        m_rule.text = Helpers.Language(360011) + "\n" + Helpers.Language(360012);
        Refresh();
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    private void Refresh()
    {
        EndlessPurgatoryManager manager = EndlessPurgatoryManager.instance;
        // teamMaxLayer and teamLayers fill the format's first and second slots.
        m_maxLayer.text = string.Format(Helpers.Language(360007), manager.teamMaxLayer, manager.teamLayers);
        m_surplus.text = manager.teamSurplus.ToString();
        m_plus.text = string.Format(Helpers.Language(10029), manager.teamPlus);
    }

    public void EnterOnClick()
    {
        EndlessPurgatoryManager manager = EndlessPurgatoryManager.instance;
        // The checks run in order and only the first failing one shows its message. For example, a
        // player in a team with teamSurplus 0 gets the second message and nothing is sent.
        if (!TeamManager.instance.HaveTeam())
        {
            UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(360008));
        }
        else if (manager.teamSurplus <= 0)
        {
            UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(400027));
        }
        else
        {
            c2gs_pre_enter_copy_map send = new c2gs_pre_enter_copy_map();
            send.copy_id = manager.teamCopyId;
            send.enter_type = 1;
            MapServer.instance.Send(send, GameCode.cmd_c2gs_pre_enter_copy_map);
        }
    }

    public void BuyOnClick()
    {
        // No count is checked before sending. The labels change only when a success event arrives.
        c2gs_buy_copy_map_cd send = new c2gs_buy_copy_map_cd();
        send.copy_id = EndlessPurgatoryManager.instance.teamCopyId;
        MapServer.instance.Send(send, GameCode.cmd_c2gs_buy_copy_map_cd);
    }
}
