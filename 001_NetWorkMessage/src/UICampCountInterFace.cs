using UnityEngine;

/// <summary>
/// The camp panel's counts: honour (this week, last week, owned, rank) and kills (today,
/// yesterday, this week, last week, in all) from CampManager.
/// </summary>
public class UICampCountInterFace : MonoBehaviour
{
    [SerializeField]
    UILabel m_thisWeekHonor;
    [SerializeField]
    UILabel m_lastWeekHonor;
    [SerializeField]
    UILabel m_haveHonor;
    [SerializeField]
    UILabel m_honorRank;
    [SerializeField]
    UILabel m_todayKill;
    [SerializeField]
    UILabel m_yesterdayKill;
    [SerializeField]
    UILabel m_thisWeekKill;
    [SerializeField]
    UILabel m_lastWeekKill;
    [SerializeField]
    UILabel m_totalKill;

    public void Ref()
    {
        CampManager camp = SingleInstance.SingleInstance<CampManager>.instance;
        m_thisWeekHonor.text = camp.m_thisWeekHonor.ToString();
        m_lastWeekHonor.text = camp.m_lastWeekHonor.ToString();
        m_haveHonor.text = camp.m_haveHonor.ToString();
        m_honorRank.text = camp.m_honorRank.ToString();
        m_todayKill.text = camp.m_todayKill.ToString();
        m_yesterdayKill.text = camp.m_yesterdayKill.ToString();
        m_thisWeekKill.text = camp.m_thisWeekKill.ToString();
        m_lastWeekKill.text = camp.m_lastWeekKill.ToString();
        m_totalKill.text = camp.m_totalKill.ToString();
    }
}
