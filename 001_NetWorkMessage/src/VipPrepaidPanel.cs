using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Content of the VIP and recharge window: shows the privilege or the recharge page, the player's
/// VIP level and recharge toward the next level, and fills the privilege pages (one per level) and
/// the recharge packages when the pages ask for them.
/// </summary>
public class VipPrepaidPanel : MonoBehaviour
{
    [SerializeField]
    GameObject m_privilege;
    [SerializeField]
    GameObject m_prepaid;
    [SerializeField]
    UILabel m_vipLevel;
    [SerializeField]
    UILabel m_progressLabel;
    [SerializeField]
    UIProgressBar m_progress;
    [SerializeField]
    UIGrid m_priviGrid;
    [SerializeField]
    List<PriviNode> m_priviNodes;
    [SerializeField]
    UIGrid m_paidGrid;
    [SerializeField]
    List<PaidNode> m_paidNodes;

    void Awake()
    {
        UIVipPrepaidBroadcastEvent.instance.AddEvent<VIPShowType>(VIPBroadcast.ShowPanel, ShowPanel);
        UIVipPrepaidBroadcastEvent.instance.AddEvent<List<int>>(VIPBroadcast.Refresh_VipList, RefreshVipList);
        UIVipPrepaidBroadcastEvent.instance.AddEvent<List<Pay>>(VIPBroadcast.Refresh_PaidList, RefreshPaidList);
        UIVipPrepaidBroadcastEvent.instance.AddEvent(VIPBroadcast.Refresh_VipProgess, RefreshProgress);
    }

    void OnDestroy()
    {
        UIVipPrepaidBroadcastEvent.instance.RemoveEvent<VIPShowType>(VIPBroadcast.ShowPanel, ShowPanel);
        UIVipPrepaidBroadcastEvent.instance.RemoveEvent<List<int>>(VIPBroadcast.Refresh_VipList, RefreshVipList);
        UIVipPrepaidBroadcastEvent.instance.RemoveEvent<List<Pay>>(VIPBroadcast.Refresh_PaidList, RefreshPaidList);
        UIVipPrepaidBroadcastEvent.instance.RemoveEvent(VIPBroadcast.Refresh_VipProgess, RefreshProgress);
    }

    void ShowPanel(VIPShowType type)
    {
        m_privilege.SetActive(type == VIPShowType.Privilege);
        m_prepaid.SetActive(type == VIPShowType.Prepaid);
        RefreshProgress();
    }

    /// <summary>
    /// The VIP level, and the total recharged against what the next level needs (full at the top
    /// level).
    /// </summary>
    void RefreshProgress()
    {
        int level = Helpers.playerData.VipLevel;
        int total = Helpers.playerData.m_totalGold;
        int next = VIPHelper.instance.PriviMoney(level + 1);
        m_vipLevel.text = level.ToString();
        if (next > 0)
        {
            m_progressLabel.text = total + "/" + next;
            m_progress.value = Mathf.Clamp01((float)total / next);
        }
        else
        {
            m_progressLabel.text = total.ToString();
            m_progress.value = 1f;
        }
    }

    void RefreshVipList(List<int> levels)
    {
        VIP[] datas = VIPHelper.instance.Datas;
        Helpers.Constitute(ref m_priviNodes, levels.Count, m_priviGrid);
        for (int i = 0; i < m_priviNodes.Count; i++)
        {
            bool used = i < levels.Count;
            m_priviNodes[i].gameObject.SetActive(used);
            if (used)
                m_priviNodes[i].SetNode(datas[levels[i]]);
        }
        m_priviGrid.Reposition();
    }

    void RefreshPaidList(List<Pay> pays)
    {
        Helpers.Constitute(ref m_paidNodes, pays.Count, m_paidGrid);
        for (int i = 0; i < m_paidNodes.Count; i++)
        {
            bool used = i < pays.Count;
            m_paidNodes[i].gameObject.SetActive(used);
            if (used)
                m_paidNodes[i].SetNode(pays[i]);
        }
        m_paidGrid.Reposition();
    }
}
