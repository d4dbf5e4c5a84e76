/*
 * Shows a usual reward activity with the same time, description, countdown and prize-grid
 * behaviour as the ranking panel, plus an optional details popup that stays open while a button is
 * held. Unlike the ranking panel, Init rebuilds the ActivityPrizeItem list through the Refresh
 * coroutine on every call and sends no request. Open and Close redraw through Init, StateChange
 * only rebuilds the list, and Update keeps the countdown text current while the activity is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RewardUsualActivityPanel : ActivityPanelBase
{
	[SerializeField]
	private GameObject m_countdownObj;

	[SerializeField]
	private UILabel m_noOpent;

	[SerializeField]
	private UILabel m_countdownTitle;

	[SerializeField]
	private UILabel m_countdownContent;

	[SerializeField]
	private GameObject m_child;

	[SerializeField]
	private UIPanel m_panel;

	[SerializeField]
	private UIGrid m_grid;

	[SerializeField]
	private GameObject m_controlButton;

	[SerializeField]
	private UILabel m_controlText;

	[SerializeField]
	private GameObject m_control;

	[SerializeField]
	private UILabel m_controlTitle;

	[SerializeField]
	private UILabel m_controlContent;

	[SerializeField]
	private List<ActivityPrizeItem> m_prizes;

	private RewardUsualActivityDataBase m_data;

	public override int activityId
	{
		get
		{
			return (m_data == null) ? 0 : m_data.id;
		}
	}

	/// <summary>
	/// Seconds left until endTime, clamped to zero and split by successive division; for example,
	/// 3725 gives 0 days, 1 hour, 2 minutes from the remaining 125, and 5 seconds.
	/// </summary>
	private string countdown
	{
		get
		{
			long num = m_data.endTime - Helpers.serverTime;
			num = ((num > 0) ? num : 0);
			long num2 = num / 86400;
			num %= 86400;
			long num3 = num / 3600;
			num %= 3600;
			long num4 = num / 60;
			long num5 = num % 60;
			return string.Format(Helpers.Language(730005), new object[4]
			{
				num2,
				num3,
				num4,
				num5
			});
		}
	}

	protected override void Start()
	{
		base.Start();
		m_noOpent.text = Helpers.Language(900201);
		m_countdownTitle.text = Helpers.Language(730004);
		m_countdownContent.transform.localPosition = m_countdownTitle.transform.localPosition + Vector3.right * m_countdownTitle.width;
		// The press listener receives true on press and false on release, so the details popup is
		// visible only while the control button is held.
		UIEventListener.Get(m_controlButton).onPress = PressContol;
	}

	public override void Init(ActivityDataBase data)
	{
		base.Init(data);
		m_data = (data as RewardUsualActivityDataBase);
		if (m_data != null)
		{
			m_activityTimeContent.text = m_data.activityTime;
			m_activityExplainContent.text = m_data.content;
			m_countdownObj.SetActive(m_data.isHaveCountdown);
			switch (m_data.state)
			{
			case ActivityState_Type.Open:
				m_noOpent.gameObject.SetActive(false);
				m_countdownTitle.gameObject.SetActive(true);
				m_countdownContent.gameObject.SetActive(true);
				break;
			case ActivityState_Type.Close:
				m_noOpent.gameObject.SetActive(true);
				m_countdownTitle.gameObject.SetActive(false);
				m_countdownContent.gameObject.SetActive(false);
				break;
			}
			// The details text is filled only when tips is set; the type chooses which concrete
			// data class m_data is cast to for the count placed in the details format, so
			// TotalExpend, for example, inserts totalExpendNum. Any other type leaves the previous
			// content text.
			if (m_data.tips)
			{
				m_controlText.text = Helpers.Language(80021);
				m_controlTitle.text = m_data.name;
				switch (m_data.type)
				{
				case Activity_Type.TotalExpend:
					m_controlContent.text = string.Format(m_data.details, ((TotalExpendActivityData)m_data).totalExpendNum);
					break;
				case Activity_Type.TotalPaycheck:
					m_controlContent.text = string.Format(m_data.details, ((TotalPaycheckActivityData)m_data).totalPaycheckNum);
					break;
				case Activity_Type.DailyPaycheck:
					m_controlContent.text = string.Format(m_data.details, ((DailyPaycheckActivityData)m_data).dailyPaycheckNum);
					break;
				case Activity_Type.DailyExpend:
					m_controlContent.text = string.Format(m_data.details, ((DailyExpendActivityData)m_data).dailyExpendNum);
					break;
				case Activity_Type.DailyTotalPaycheck:
					m_controlContent.text = string.Format(m_data.details, ((DailyTotalPaycheckActivityData)m_data).totalPaycheckNum);
					break;
				}
			}
			// With tips off the button is hidden, so the popup cannot be opened.
			m_controlButton.SetActive(m_data.tips);
			// Restarting by name cancels a rebuild still waiting on its frame, so each Init leaves
			// at most one rebuild running.
			StopCoroutine("Refresh");
			StartCoroutine("Refresh");
			// Scrolls the clipped panel and its SpringPanel target back to the origin, so the
			// spring cannot drag it away.
			if (m_panel != null)
			{
				m_panel.transform.localPosition = Vector3.zero;
				m_panel.clipOffset = Vector2.zero;
				SpringPanel component = m_panel.GetComponent<SpringPanel>();
				if (component != null)
				{
					component.target = Vector3.zero;
				}
			}
		}
	}

	/// <summary>
	/// Hides the list, initializes one item per prize and uninitializes any extras, then waits one
	/// frame before repositioning the grid and showing it again.
	/// </summary>
	private IEnumerator Refresh()
	{
		m_child.SetActive(false);
		Helpers.Constitute(ref m_prizes, m_data.prize.Count, true);
		for (int i = 0; i < m_prizes.Count; i++)
		{
			if (i < m_data.prize.Count)
			{
				m_prizes[i].Init(m_data, m_data.prize[i]);
			}
			else
			{
				m_prizes[i].UnInit();
			}
		}
		yield return 0;
		m_grid.Reposition();
		m_child.SetActive(true);
	}

	private void Update()
	{
		if (m_data != null && m_data.state == ActivityState_Type.Open)
		{
			m_countdownContent.text = countdown;
		}
	}

	public override void Open()
	{
		base.Open();
		Init(m_data);
	}

	public override void Close()
	{
		base.Close();
		Init(m_data);
	}

	public override void StateChange()
	{
		StopCoroutine("Refresh");
		StartCoroutine("Refresh");
	}

	/// <summary>
	/// Every item whose prizeIndex matches is told that its claim failed.
	/// </summary>
	public override void ReceivePrizeFail(int prizeIndex)
	{
		for (int i = 0; i < m_prizes.Count; i++)
		{
			if (m_prizes[i].prizeIndex == prizeIndex)
			{
				m_prizes[i].ReceivePrizeFail();
			}
		}
	}

	/// <summary>
	/// Skipped while the panel is inactive; only the first matching item is re-initialized, using
	/// the prize at its own list position.
	/// </summary>
	public override void PrizeRefresh(int prizeIndex)
	{
		if (base.gameObject.activeInHierarchy)
		{
			for (int i = 0; i < m_prizes.Count; i++)
			{
				if (m_prizes[i].prizeIndex == prizeIndex)
				{
					m_prizes[i].Init(m_data, m_data.prize[i]);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Mirrors the press state straight onto the popup's visibility.
	/// </summary>
	private void PressContol(GameObject go, bool press)
	{
		m_control.SetActive(press);
	}
}
