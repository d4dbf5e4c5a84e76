using UnityEngine;

/// <summary>
/// Left side of the main screen (joined to the left anchor like the other sections): the task list, and on maps with their own goals (copies...) a
/// target tab whose panel TargetManager fills. OpenTarget shows the tab, Target switches to it,
/// Mission switches back, CloseTarget removes the tab.
/// </summary>
public class MinMissionParty : MonoBehaviour
{
    [SerializeField]
    private GameObject m_mission;
    [SerializeField]
    private GameObject m_target;
    [SerializeField]
    private GameObject m_targetTab;

    void Start()
    {
        MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(gameObject, UIAnchorEnum.Left);
    }

    public void OpenTarget()
    {
        m_targetTab.SetActive(true);
    }

    public void CloseTarget()
    {
        m_targetTab.SetActive(false);
        Mission();
    }

    public void Target()
    {
        m_mission.SetActive(false);
        m_target.SetActive(true);
    }

    public void Mission()
    {
        m_mission.SetActive(true);
        m_target.SetActive(false);
    }
}
