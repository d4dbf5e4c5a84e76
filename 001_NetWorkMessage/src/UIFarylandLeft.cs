/*
 * Switches the left panel of the timed copy map between a copy-info page and a team page. The
 * button for the page being shown is disabled. Team events from GameEventManager are wired to
 * m_teamInterFace in Start and unwired in OnDestroy, and Start opens on the info page.
 */
using System.Collections.Generic;
using UnityEngine;
using SingleInstance;
using GameSpace;

public class UIFarylandLeft : MonoBehaviour {
	/// <summary>
	/// Receives the Team_Create, Team_Dismiss and Team_Info events. m_team is the object that Team
	/// shows and enables.
	/// </summary>
	public TeamInterFace m_teamInterFace;
	public UICopyFairyInfo m_copyInfo;
	[SerializeField]
	UIButton m_infoButton;
	[SerializeField]
	GameObject m_info;
	[SerializeField]
	UIButton m_teamButton;
	[SerializeField] 
	TeamInterFace m_team;
	void Start()
	{
        GameEventManager.instance.AddEvent(GameEventEnum.Team_Create, m_teamInterFace.Enable);
        GameEventManager.instance.AddEvent(GameEventEnum.Team_Dismiss, m_teamInterFace.Disable);
        GameEventManager.instance.AddEvent<Dictionary<long, TeamMemberInfo>, long>(GameEventEnum.Team_Info, m_teamInterFace.SetInfo);
		CopyInfo();
	}
	
	void OnDestroy()
	{
        GameEventManager.instance.RemoveEvent(GameEventEnum.Team_Create, m_teamInterFace.Enable);
        GameEventManager.instance.RemoveEvent(GameEventEnum.Team_Dismiss, m_teamInterFace.Disable);
        GameEventManager.instance.RemoveEvent<Dictionary<long, TeamMemberInfo>, long>(GameEventEnum.Team_Info, m_teamInterFace.SetInfo);
	}
	
	public void CopyInfo()
	{
		m_infoButton.isEnabled = false;
		m_info.SetActive(true);
		m_teamButton.isEnabled = true;
		m_team.gameObject.SetActive(false);
		m_copyInfo.Ref();
		// UIButtonExtend is optional; when present, its look is kept in step with the button's
		// isEnabled state.
		UIButtonExtend extendButton = m_infoButton.GetComponent<UIButtonExtend>();
		if(extendButton != null)
		{
			extendButton.Disabled();
		}
		extendButton = m_teamButton.GetComponent<UIButtonExtend>();
		if(extendButton != null)
		{
			extendButton.Normal();
		}
	}
	
    public void Team()
    {
        m_infoButton.isEnabled = true;
        m_info.SetActive(false);
        m_teamButton.isEnabled = false;
        m_team.gameObject.SetActive(true);
        // Enable is called on every switch to the team page, not only on a Team_Create event.
        m_team.Enable();
		UIButtonExtend extendButton = m_infoButton.GetComponent<UIButtonExtend>();
		if(extendButton != null)
		{
			extendButton.Normal();
		}
		extendButton = m_teamButton.GetComponent<UIButtonExtend>();
		if(extendButton != null)
		{
			extendButton.Disabled();
		}
    }
}
