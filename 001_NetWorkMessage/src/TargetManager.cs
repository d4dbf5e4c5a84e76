/*
 * Switches target panels by map type. Start collects every TargetBase child, including inactive
 * ones, into a dictionary keyed by mapType and hides each one. OpenTarget closes the current panel
 * and opens the one matching SceneHelper.s_currentMapType. CloseTarget closes it and clears
 * m_current. Subscriptions are made in Awake, so an OpenTarget event before Start runs finds an
 * empty dictionary and opens nothing.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 目标管理
/// </summary>
public class TargetManager : MonoBehaviour
{
    [SerializeField]
    private UILabel m_labelNormal;
    [SerializeField]
    private UILabel m_labelDisabled;
    [SerializeField]
    private MinMissionParty m_mission;

    private Dictionary<CommonEnum.Map_Type,TargetBase> m_dic = new Dictionary<CommonEnum.Map_Type,TargetBase>();

    private TargetBase m_current;

    private void Awake()
    {
        UIEventManager.instance.AddEvent(UIEventEnum.OpenTarget, OpenTarget);
        UIEventManager.instance.AddEvent(UIEventEnum.CloseTarget, CloseTarget);
    }

    private void Start()
    {
        TargetBase[] bases = GetComponentsInChildren<TargetBase>(true);
        for (int i = 0; i < bases.Length; i++)
        {       
            // Dictionary.Add throws if two children share a map type.
            m_dic.Add(bases[i].mapType, bases[i]);
            bases[i].OnStart();
        }

        // Both label variants get the same text.
        m_labelNormal.text = m_labelDisabled.text = Helpers.Language(400023);

        OpenTarget();
    }

    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.OpenTarget, OpenTarget);
        UIEventManager.instance.RemoveEvent(UIEventEnum.CloseTarget, CloseTarget);
    }

    private void OpenTarget()
    {
        m_mission.transform.FindChild("CountDown").gameObject.SetActive(false);

        if (m_current != null)
        {
            if (m_dic.ContainsValue(m_current))
            {
                m_current.Close();
            }           
        }

        // TryGetValue sets m_current to null when no panel matches, so the next call has nothing
        // to close.
        if (m_dic.TryGetValue(SceneHelper.s_currentMapType, out m_current))
        {
            // The mission panel is switched to target mode before and after the panel opens.
            m_mission.OpenTarget();
            m_current.Open();
            m_mission.Target();
        }
    }

    private void CloseTarget()
    {
        m_mission.CloseTarget();
        m_mission.transform.FindChild("CountDown").gameObject.SetActive(false);

        if (m_current != null)
        {
            m_current.Close();
            m_current = null;
        }              
    }
}
