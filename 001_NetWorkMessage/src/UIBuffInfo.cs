/*
 * Displays the main character's buffs. UIBuffList shows the icons of up to twelve buffs plus a
 * total count, and a click toggles UIBuffInfoPanel, which lists the same first twelve buffs with
 * their text. Both classes read MainCharacterBuffs and fill one template node plus created nodes
 * through UINodeList. The list rebuilds on every Refresh_Buff event, while the panel rebuilds only
 * when it is enabled. UIBuffInfo and UIBuffNode keep the Buff they were given and refresh its mask
 * fill and remaining-time label on every fixed step, so SetNode or SetBuff must run before
 * FixedUpdate does.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityCommon;
using Ixlarel.Asset.ResLoad;

public class UIBuffInfo : MonoBehaviour
{
	[SerializeField] private UISprite        m_icon;
	[SerializeField] private UISprite        m_mask;
	[SerializeField] private UILabel        m_timeLabel;
	[SerializeField] private UILabel        m_label;
	private Buff                m_data;

	public void SetNode(Buff buff)
	{
		m_icon.spriteName = buff.GetSpriteName();
		m_mask.fillAmount = buff.GetPre();
		m_data = buff;
		SetTime();

		long time;
		// For types "30" and "36" the info text is a format string. The remaining time is treated
		// as seconds, floored at zero, turned into whole minutes and then split into hours and
		// minutes: 7500 s gives 125 minutes, shown as 2 and 5. Type "36" passes buff.param before
		// these two values.
		switch (buff.def.m_type)
		{
		case "30":
			time = (long)buff.GetTime();
			time = time <= 0 ? 0 : time;
			time /= 60;
			m_label.text = string.Format(buff.GetInfo(), time / 60, time % 60);
			break;
		case "36":
			time = (long)buff.GetTime();
			time = time <= 0 ? 0 : time;
			time /= 60;
			m_label.text = string.Format(buff.GetInfo(), buff.param, time / 60, time % 60);
			break;
		default:
			m_label.text = buff.GetInfo();
			break;
		}
	}

	void FixedUpdate()
	{
		m_mask.fillAmount = m_data.GetPre();
		SetTime();
	}

	void SetTime()
	{
		// Shows only the largest whole unit, truncated. 45 gives "45s". 5000 gives 83 minutes,
		// then 1 hour, so "1h". 200000 gives 3333, then 55, then 2, so "2d". At zero or less the
		// label keeps its previous text.
		int time = (int)m_data.GetTime();
		if (time > 0)
		{
			int tempTime = time;
			time /= 60;
			if (time > 0)
				tempTime = time;
			else
			{
				m_timeLabel.text = tempTime + "s";
				return;
			}
			time /= 60;
			if (time > 0)
				tempTime = time;
			else
			{
				m_timeLabel.text = tempTime + "m";
				return;
			}
			time /= 24;
			if (time > 0)
			{
				tempTime = time;
				m_timeLabel.text = tempTime + "d";
			}
			else
			{
				m_timeLabel.text = tempTime + "h";
				return;
			}
		}
	}
}

public class UIBuffInfoPanel : UINodeList<UIBuffInfo>
{
	[SerializeField] private UISprite        m_back;

	void OnEnable()
	{
		// Rows are rebuilt each time the panel is shown, and UIBuffList shows it by toggling it
		// active.
		Ref();
	}

	void Ref()
	{
		List<Buff> list = MainCharacterBuffs.instance.GetBuffList();

		// At most 12 buffs are shown. The first goes to the template m_node and buff i goes to
		// m_createNode[i - 1], so the loop stops at row.
		int row = list.Count <= 12 ? list.Count : 12;
		CreateNode(row);
		int i = 0;
		foreach (var item in list)
		{
			if (i == row)
				break;
			if (i == 0)
				m_node.SetNode(item);
			else
				m_createNode[i - 1].SetNode(item);
			i++;
		}

		if (row == 0)
			m_back.gameObject.SetActive(false);
		else
			m_back.gameObject.SetActive(true);
		
		// Each row is 65 plus 1 units tall, so 5 buffs give a background height of 330.
		m_back.height = (65 + 1) * row;
	}
}

public class UIBuffList : UINodeList<UIBuffNode>
{
	[SerializeField] private BoxCollider m_collider;
	[SerializeField] private UILabel m_buff;
	[SerializeField] private UIBuffInfoPanel m_panel;
	/// <summary>
	/// Number of buffs shown by the last Ref. A click while it is zero posts a message instead of
	/// opening the panel.
	/// </summary>
	private int m_count = 0;

	protected override void Awake()
	{
		base.Awake();

		Ref();

		// OnDestroy removes this handler and the click handler.
		UIEventManager.instance.AddEvent(UIEventEnum.Refresh_Buff, Ref);

		UIEventListener.Get(gameObject).onClick += ButtonOnClick;
	}

	void OnDestroy()
	{
		UIEventListener.Get(gameObject).onClick -= ButtonOnClick;
		UIEventManager.instance.RemoveEvent(UIEventEnum.Refresh_Buff, Ref);
	}

	void OnEnable()
	{
		Ref();
		// The detail panel starts closed each time the list is enabled.
		m_panel.gameObject.SetActive(false);
	}

	void Ref()
	{
		List<Buff> list = MainCharacterBuffs.instance.GetBuffList();

		int row = list.Count <= 12 ? list.Count : 12;
		m_count  = row;
		CreateNode(row);
		int i = 0;
		foreach (var item in list)
		{
			if (i == row)
				break;
			if (i == 0)
				m_node.SetBuff(item);
			else
				m_createNode[i - 1].SetBuff(item);
			i++;
		}

		// The count label includes every buff, even those beyond the 12 icons.
		m_buff.text = list.Count.ToString();
	}


	private void ButtonOnClick(GameObject go)
	{

		if (m_count != 0)
		{	
			m_panel.gameObject.SetActive(!m_panel.gameObject.activeSelf);
		}else
		{
			UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(920812));
		}
	}

	/// <summary>
	/// Pressing opens the panel when buffs exist, or posts the same message as a click; releasing
	/// always closes it.
	/// </summary>
	private void Press(GameObject go, bool state)
	{
		if (state)
		{
			if (m_count != 0)
			{
				m_panel.gameObject.SetActive(state);
			}else
			{
				UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(920812));
			}
		}
		else
			m_panel.gameObject.SetActive(state);
	}

	void OnDragOut(GameObject go)
	{
		m_panel.gameObject.SetActive(false);
	}
}

/// <summary>
/// Same icon, mask and time display as UIBuffInfo, without the info text.
/// </summary>
public class UIBuffNode : MonoBehaviour
{
	[SerializeField] private UISprite       m_icon;
	[SerializeField] private UISprite       m_mask;
	[SerializeField] private UILabel       m_timeLabel;
	private Buff             m_data;

	public void SetBuff(Buff b)
	{
		m_data = b;
		m_icon.spriteName = b.GetSpriteName();
		m_mask.fillAmount = b.GetPre();
		SetTime();
	}

	void FixedUpdate()
	{
		m_mask.fillAmount = m_data.GetPre();
		SetTime();
	}

	void SetTime()
	{
		int time = (int)m_data.GetTime();
		if (time > 0)
		{
			int tempTime = time;
			time /= 60;
			if (time > 0)
				tempTime = time;
			else
			{
				m_timeLabel.text = tempTime + "s";
				return;
			}
			time /= 60;
			if (time > 0)
				tempTime = time;
			else
			{
				m_timeLabel.text = tempTime + "m";
				return;
			}
			time /= 24;
			if (time > 0)
			{
				tempTime = time;
				m_timeLabel.text = tempTime + "d";
			}
			else
			{
				m_timeLabel.text = tempTime + "h";
				return;
			}
		}
	}
}
