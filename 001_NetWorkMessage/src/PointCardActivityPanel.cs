/*
 * Displays a point-card activity in one of two layouts: a month-card layout with two purchasable
 * cards side by side, or a year-card layout with one card. Prices, rewards, remaining days and
 * button states all come from the PointCardActivityDataBase handed to Init. Init is the single
 * redraw path: OnEnable calls it again with the stored data, and so do the three card events
 * subscribed in Awake and removed in OnDestroy. A claim button on a bought card disables itself
 * and sends a daily-gold request to the map server, and the next change, success or fail event
 * redraws the panel and resets the button. On an unbought card the click goes to the recharge
 * screen instead.
 */
using System;
using UnityEngine;

public class PointCardActivityPanel : ActivityPanelBase
{
	[SerializeField]
	private GameObject m_other;

	[SerializeField]
	private UILabel m_buyReceive;

	[SerializeField]
	private UILabel m_evedayReceive;

	[SerializeField]
	private UILabel m_surplusDays;

	[SerializeField]
	private UILabel m_buttonText;

	[SerializeField]
	private UIButton m_button;

	[SerializeField]
	private GameObject m_monthCard;

	[SerializeField]
	private UILabel m_tips;

	[SerializeField]
	private UILabel m_leftName;

	[SerializeField]
	private UILabel m_rightName;

	[SerializeField]
	private UILabel m_leftPrice;

	[SerializeField]
	private UILabel m_rightPrice;

	[SerializeField]
	private UILabel m_leftTips1;

	[SerializeField]
	private UILabel m_rightTips1;

	[SerializeField]
	private UILabel m_leftNumber1;

	[SerializeField]
	private UILabel m_rightNumber1;

	[SerializeField]
	private UILabel m_leftTips2;

	[SerializeField]
	private UILabel m_rightTips2;

	[SerializeField]
	private UILabel m_leftNumber2;

	[SerializeField]
	private UILabel m_rightNumber2;

	[SerializeField]
	private UILabel m_leftTime1;

	[SerializeField]
	private UILabel m_rightTime1;

	[SerializeField]
	private UIButton m_leftButton;

	[SerializeField]
	private UIButton m_rightButton;

	[SerializeField]
	private UILabel m_leftButtonText;

	[SerializeField]
	private UILabel m_rightButtonText;

	[SerializeField]
	private UILabel m_buyTips;

	[SerializeField]
	private GameObject m_copyBtnReminder;

	/// <summary>
	/// Set only by Init and null until then; while it is null, OnEnable and the three event
	/// handlers do nothing.
	/// </summary>
	private PointCardActivityDataBase m_data;

	public override int activityId
	{
		get
		{
			return (m_data == null) ? 0 : m_data.id;
		}
	}

	/// <summary>
	/// Subscribing in Awake rather than OnEnable keeps the panel listening while hidden, so a claim
	/// result that arrives while inactive still redraws it; OnDestroy removes the same three
	/// handlers so no callback reaches a destroyed panel.
	/// </summary>
	private void Awake()
	{
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.PointCardChange, PointCardChange);
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.PointCardReceiveSuccess, PointCardReceiveSuccess);
		SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.PointCardReceiveFail, PointCardReceiveFail);
	}

	/// <summary>
	/// Start dereferences m_data, so Init must already have received a PointCardActivityDataBase
	/// before this component's first frame; each side's second tips line shows that side's daily
	/// reward.
	/// </summary>
	private void Start()
	{
		m_tips.text = Helpers.Language(902121);
		m_leftName.text = Helpers.Language(902122);
		m_rightName.text = Helpers.Language(902123);
		m_leftTips1.text = Helpers.Language(902125);
		m_rightTips1.text = Helpers.Language(902125);
		m_leftTips2.text = string.Format(Helpers.Language(902126), m_data.evedayReward);
		m_rightTips2.text = string.Format(Helpers.Language(902126), m_data.evedayReward2);
	}

	private void OnDestroy()
	{
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.PointCardChange, PointCardChange);
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.PointCardReceiveSuccess, PointCardReceiveSuccess);
		SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.PointCardReceiveFail, PointCardReceiveFail);
	}

	/// <summary>
	/// Re-running Init on every enable refreshes the labels from data that may have changed while
	/// the panel was hidden; the null check skips any enable that comes before Init.
	/// </summary>
	private void OnEnable()
	{
		if (m_data != null)
		{
			Init(m_data);
		}
	}

	/// <summary>
	/// If data is not a PointCardActivityDataBase, m_data becomes null and nothing is drawn, which
	/// also stops later events from redrawing; a type other than MonthCard or YearCard leaves both
	/// layouts as they were.
	/// </summary>
	public override void Init(ActivityDataBase data)
	{
		base.Init(data);
		m_data = (data as PointCardActivityDataBase);
		if (m_data == null)
		{
			return;
		}
		switch (m_data.type)
		{
		case Activity_Type.MonthCard:
			m_monthCard.SetActive(true);
			m_other.SetActive(false);
			// The {0:c0} format gives a whole amount with group separators for the current
			// culture, then any "$" is removed and the won suffix is appended; for example, 33000
			// formats as "$33,000" under a US culture and ends up as "33,000원". Literal "/n"
			// sequences in the language text become real line breaks.
			m_rightPrice.text = string.Format(Helpers.Language(902124), string.Format("{0:c0}", m_data.gold2).Replace("$", string.Empty) + "원").Replace("/n", "\n");
			m_leftPrice.text = string.Format(Helpers.Language(902124), string.Format("{0:c0}", m_data.gold).Replace("$", string.Empty) + "원").Replace("/n", "\n");
			m_leftNumber1.text = string.Format(Helpers.Language(901064), m_data.buyReward);
			m_leftNumber2.text = string.Format(Helpers.Language(80000120), m_data.evedayReward);
			m_leftTime1.text = string.Format(Helpers.Language(901066), m_data.surplusDays);
			m_rightNumber1.text = string.Format(Helpers.Language(901064), m_data.buyReward2);
			m_rightNumber2.text = string.Format(Helpers.Language(80000120), m_data.evedayReward2);
			m_rightTime1.text = string.Format(Helpers.Language(901066), m_data.surplusDays2);
			// Both buttons are re-enabled first, so a button that a claim click disabled comes
			// back unless the code below finds that card bought and already received.
			m_leftButton.isEnabled = true;
			m_rightButton.isEnabled = true;
			// The copy-dungeon reminder shows only when the left card is bought and copyCount is
			// at least 1.
			if (m_data.isBuy)
			{
				m_copyBtnReminder.SetActive(SingleInstance.SingleInstance<Prerogativedata>.instance.copyCount >= 1);
			}
			else
			{
				m_copyBtnReminder.SetActive(false);
			}
			// Each side has three states keyed by isBuy and isReceive: not bought shows text
			// 10030, stays enabled and leads to recharge on click; bought and unclaimed shows text
			// 80036 and claims on click; bought and claimed shows text 70131 and is disabled.
			if (m_data.isBuy)
			{
				if (m_data.isReceive)
				{
					m_leftButton.isEnabled = false;
					m_leftButtonText.text = Helpers.Language(70131);
				}
				else
				{
					m_leftButtonText.text = Helpers.Language(80036);
				}
			}
			else
			{
				m_leftButtonText.text = Helpers.Language(10030);
			}
			// The right card follows the same three-state rule, using isBuy2 and isReceive2.
			if (m_data.isBuy2)
			{
				if (m_data.isReceive2)
				{
					m_rightButton.isEnabled = false;
					m_rightButtonText.text = Helpers.Language(70131);
				}
				else
				{
					m_rightButtonText.text = Helpers.Language(80036);
				}
			}
			else
			{
				m_rightButtonText.text = Helpers.Language(10030);
			}
			break;
		case Activity_Type.YearCard:
			m_monthCard.SetActive(false);
			m_other.SetActive(true);
			m_buyReceive.text = string.Format(Helpers.Language(901064), m_data.buyReward);
			m_evedayReceive.text = string.Format(Helpers.Language(901064), m_data.evedayReward);
			// When the card is bought, the days label shows the fixed text 901067; otherwise it
			// shows surplusDays in the 901066 format.
			if (m_data.isBuy)
			{
				m_surplusDays.text = Helpers.Language(901067);
			}
			else
			{
				m_surplusDays.text = string.Format(Helpers.Language(901066), m_data.surplusDays);
			}
			m_button.isEnabled = true;
			if (m_data.isBuy)
			{
				if (m_data.isReceive)
				{
					m_button.isEnabled = false;
					m_buttonText.text = Helpers.Language(70131);
				}
				else
				{
					m_buttonText.text = Helpers.Language(80036);
				}
			}
			else
			{
				m_buttonText.text = Helpers.Language(10030);
			}
			break;
		}
	}

	/// <summary>
	/// Both matching card types lead to the same full redraw; an event for any other card type is
	/// ignored.
	/// </summary>
	private void PointCardChange(int type)
	{
		if (m_data != null)
		{
			if (m_data.cardType == type)
			{
				Init(m_data);
			}
			else if (m_data.cardType2 == type)
			{
				Init(m_data);
			}
		}
	}

	/// <summary>
	/// A redraw after a successful claim disables the matching button whenever the data now reports
	/// that card as received.
	/// </summary>
	private void PointCardReceiveSuccess(int type)
	{
		if (m_data != null)
		{
			if (m_data.cardType == type)
			{
				Init(m_data);
			}
			else if (m_data.cardType2 == type)
			{
				Init(m_data);
			}
		}
	}

	/// <summary>
	/// After a failed claim, the redraw sets isEnabled back to true unless the data reports the
	/// card as received, which undoes the disable done by the click handler.
	/// </summary>
	private void PointCardReceiveFail(int type)
	{
		if (m_data != null)
		{
			if (m_data.cardType == type)
			{
				Init(m_data);
			}
			else if (m_data.cardType2 == type)
			{
				Init(m_data);
			}
		}
	}

	/// <summary>
	/// Year-card button: when the card is bought, it disables itself until an event redraws the
	/// panel and requests daily gold for cardType; otherwise it sets the paid-list index to 3 and
	/// opens recharge.
	/// </summary>
	public void ButtonOnClick()
	{
		if (m_data.isBuy)
		{
			m_button.isEnabled = false;
			SingleInstance.SingleInstance<MapServer>.instance.Send(new ProtoNetWorkMessage.c2gs_get_time_card_daily_gold
			{
				type = m_data.cardType
			}, ProtoNetWorkMessage.GameCode.cmd_c2gs_get_time_card_daily_gold);
		}
		else
		{
			UIPaidList.SeleteIndex = 3;
			SingleInstance.SingleInstance<Helpers>.instance.OpenRecharge(string.Empty);
		}
	}

	/// <summary>
	/// Left month-card button: the unbought path closes the reward-activity window and sets
	/// isOpenRechargeRanking before opening recharge at paid-list index 1; m_data is dereferenced
	/// without a check, so Init must have run first.
	/// </summary>
	public void Button1OnClick()
	{
		if (m_data.isBuy)
		{
			m_leftButton.isEnabled = false;
			SingleInstance.SingleInstance<MapServer>.instance.Send(new ProtoNetWorkMessage.c2gs_get_time_card_daily_gold
			{
				type = m_data.cardType
			}, ProtoNetWorkMessage.GameCode.cmd_c2gs_get_time_card_daily_gold);
		}
		else
		{
			UIPaidList.SeleteIndex = 1;
			SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIRewardActivity>(PanelShowStyle.CenterScaleBigNomal);
			SingleInstance.SingleInstance<Helpers>.instance.isOpenRechargeRanking = true;
			SingleInstance.SingleInstance<Helpers>.instance.OpenRecharge(string.Empty);
		}
	}

	/// <summary>
	/// Mirrors the left button, using isBuy2, cardType2 and paid-list index 2.
	/// </summary>
	public void Button2OnClick()
	{
		if (m_data.isBuy2)
		{
			m_rightButton.isEnabled = false;
			SingleInstance.SingleInstance<MapServer>.instance.Send(new ProtoNetWorkMessage.c2gs_get_time_card_daily_gold
			{
				type = m_data.cardType2
			}, ProtoNetWorkMessage.GameCode.cmd_c2gs_get_time_card_daily_gold);
		}
		else
		{
			UIPaidList.SeleteIndex = 2;
			SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIRewardActivity>(PanelShowStyle.CenterScaleBigNomal);
			SingleInstance.SingleInstance<Helpers>.instance.isOpenRechargeRanking = true;
			SingleInstance.SingleInstance<Helpers>.instance.OpenRecharge(string.Empty);
		}
	}

	/// <summary>
	/// Closes the reward window first. If either copy-map function is unlocked, the copy UI opens
	/// on the Prerogative type; otherwise camp 2 is shown the unlock task for CopyMap_Fun, camp 1
	/// the one for CopyMap2_Fun, and any other camp gets an OK-only hint.
	/// </summary>
	public void CopyBtnOnClick()
	{
		SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIRewardActivity>(PanelShowStyle.CenterScaleBigNomal);
		if (SingleInstance.SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.CopyMap_Fun) || SingleInstance.SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.CopyMap2_Fun))
		{
			SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICopy>(PanelShowStyle.CenterScaleBigNomal).ShowByType(CopyType.Prerogative);
		}
		else if (SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_camp == 2)
		{
			SingleInstance.SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.CopyMap_Fun);
		}
		else if (SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_camp == 1)
		{
			SingleInstance.SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.CopyMap2_Fun);
		}
		else
		{
			UIHelper.ShowHintOnlyOK(SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(900387));
		}
	}

	/// <summary>
	/// Shows the same text as m_tips in a common hint whose OK callback closes that hint.
	/// </summary>
	public void BuyTipsOnClick()
	{
		SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.CommonHint, Helpers.Language(902121), Helpers.Language(70001), delegate
		{
			SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
		});
	}
}
