using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reward boxes along the liveness bar: one per tier of DailyManager, placed at the tier's share of
/// the bar's width, open once claimed.
/// </summary>
public class UIDailyBoxList : MonoBehaviour
{
    private const string OpenSprite = "box_open";
    private const string ClosedSprite = "box_close";

    [SerializeField]
    private List<UISprite> m_boxes;

    public void Ref(int width)
    {
        DailyManager daily = DailyManager.instance;
        List<DailyManager.LivenessInfo> tiers = new List<DailyManager.LivenessInfo>(daily.m_livenessList.Values);
        tiers.Sort((a, b) => a.m_def.m_liveness.CompareTo(b.m_def.m_liveness));
        for (int i = 0; i < m_boxes.Count; i++)
        {
            bool used = i < tiers.Count && daily.m_maxLiveness > 0;
            m_boxes[i].gameObject.SetActive(used);
            if (!used)
                continue;
            DailyManager.LivenessDef def = tiers[i].m_def;
            Vector3 pos = m_boxes[i].transform.localPosition;
            pos.x = width * def.m_liveness / (float)daily.m_maxLiveness;
            m_boxes[i].transform.localPosition = pos;
            m_boxes[i].spriteName = ((daily.m_livenessAward >> def.m_id) & 0x01) == 1 ? OpenSprite : ClosedSprite;
        }
    }
}
