/*
 * Shows a ranking activity: its time and description text, an open or closed state with a live
 * countdown, and a scrolling grid of RankingPrizeItem entries built from the data's prize list. By
 * flipping m_data.update, Init alternates on each call between asking the map server for rank
 * reward info and redrawing the prize list. Open and Close route back into Init, and StateChange
 * restarts the Refresh coroutine. Update rewrites the countdown every frame while the activity is
 * open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RankingActivityPanel : ActivityPanelBase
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
	private List<RankingPrizeItem> m_prizes;

	private RankingActivityDataBase m_data;

	public override int activityId
	{
		get
		{
			return (m_data == null) ? 0 : m_data.id;
		}
	}

	/// <summary>
	/// Takes the seconds left until endTime, clamped to zero, and splits them into days, hours,
	/// minutes and seconds; for example, 90061 gives 1 day, the remaining 3661 gives 1 hour, and
	/// the remaining 61 gives 1 minute and 1 second.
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
		// Places the countdown value directly to the right of the title, offset by the title's
		// width.
		m_countdownContent.transform.localPosition = m_countdownTitle.transform.localPosition + Vector3.right * m_countdownTitle.width;
	}

	public override void Init(ActivityDataBase data)
	{
		base.Init(data);
		m_data = (data as RankingActivityDataBase);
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
			// Flipping update makes consecutive Init calls alternate: one sends the rank reward
			// request and returns early, skipping the rebuild and the scroll reset, and the next
			// restarts Refresh and resets the scroll.
			m_data.update = !m_data.update;
			if (m_data.update)
			{
				ProtoNetWorkMessage.c2gs_rank_reward_info c2gs_rank_reward_info = new ProtoNetWorkMessage.c2gs_rank_reward_info();
				c2gs_rank_reward_info.id = m_data.id;
				SingleInstance.SingleInstance<MapServer>.instance.Send(c2gs_rank_reward_info, ProtoNetWorkMessage.GameCode.cmd_c2gs_rank_reward_info);
				return;
			}
			else
			{
				// StopCoroutine with a name only stops coroutines that were started by name, which
				// is why both calls use the string form; restarting cancels a rebuild that is
				// still waiting on its frame.
				StopCoroutine("Refresh");
				StartCoroutine("Refresh");
			}
			if (m_panel != null)
			{
				// Scrolls the clipped panel back to its origin and also moves the SpringPanel
				// target there, so a running spring cannot pull the panel back.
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

	private IEnumerator Refresh()
	{
		// Hides the list while rebuilding; items beyond prize.Count are uninitialized, and the
		// grid is repositioned one frame later, just before the list is shown again.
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
	/// Every item with a matching prizeIndex is notified, not only the first one.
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
	/// Does nothing while the panel is inactive; the first item with a matching prizeIndex is
	/// re-initialized with the prize at the same list position, so item order must match prize
	/// order.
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
}
