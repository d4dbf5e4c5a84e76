/*
 * Fills the ranking rows from RechargeRankingManager.m_rankingList, one RechargeRankingNode per
 * entry, or shows the empty-list tip when there are no entries. Either way the grid is laid out
 * again and the scroll view reset.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ProtoNetWorkMessage;

/// <summary>
/// 充值排行列表.
/// 功能:只显示充值列表.
/// </summary>
public class RechargeRankingList : MonoBehaviour
{
    [SerializeField]
    private List<RechargeRankingNode> m_rankingList;
    [SerializeField]
    private UIGrid m_grid;
    [SerializeField]
    private UIScrollView m_view;
    [SerializeField]
    private GameObject m_tips;

    /// <summary>
    /// 刷新排行.
    /// </summary>
    public void RefreshRanking()
    {
        if (SingleInstance<RechargeRankingManager>.instance.m_rankingList.Count != 0)
        {
            Helpers.Constitute<RechargeRankingNode>(ref m_rankingList, SingleInstance<RechargeRankingManager>.instance.m_rankingList.Count, true);
            for (int i = 0; i < m_rankingList.Count; i++)
            {
                m_rankingList[i].SetData(SingleInstance<RechargeRankingManager>.instance.m_rankingList[i]);
            }

            m_tips.SetActive(false);
        }
        else
        {
            m_tips.SetActive(true);
            // With no entries, the tip is shown and the first node is hidden.
            m_rankingList[0].gameObject.SetActive(false);
        }

        m_grid.repositionNow = true;
        // Scrolls back to the top after the rows change.
        m_view.ResetPosition();
    }
}
