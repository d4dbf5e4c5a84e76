/*
 * Displays one recharge option and starts its purchase. SetNode fills the labels from a Pay; it
 * must run before a click, because OnSelete reads info. Selection is exclusive: every node
 * subscribes ClearColor to ClearSelect in Start, and a click broadcasts that event before marking
 * itself. Confirming the hint may first spend a matching double reel item. It then calls Paid,
 * which stores the Pay in VipPayManager.PayInfo and sends c2gs_pay_type.
 */
using UnityEngine;
using System.Collections.Generic;

public class PaidNode : MonoBehaviour
{
	[SerializeField]
	private UISprite m_topIcon;
	[SerializeField]
	public UISprite m_icon;
	[SerializeField]
	private UILabel giveTit;
	[SerializeField]
	private UILabel m_goldIngot;
	[SerializeField]
	private UILabel m_goldIngot2;
	[SerializeField]
	private GameObject m_extraGoldbind;
	[SerializeField]
	private UILabel m_rmb;
	[SerializeField]
	private GameObject m_select;
	[SerializeField]
	public GameObject m_double;
	[SerializeField]
	public UILabel infoLable;
	
	private Pay info;
	
	/// <summary>
	/// These field initializers run when the component object is created, so each string is looked
	/// up once per instance, before Start.
	/// </summary>
	private string str_money = LanguageManager.instance.GetValueById(100011);
	private string str_gold = LanguageManager.instance.GetValueById(100004);
	private string str_extraGold = LanguageManager.instance.GetValueById(100003);
	private string str_buy = LanguageManager.instance.GetValueById(300014);
	private string str_cal = LanguageManager.instance.GetValueById(70002);
	private string str_con = LanguageManager.instance.GetValueById(70340);
	
	// Use this for initialization
	void Start ()
	{
		UIEventListener.Get(gameObject).onClick = OnSelete;
		UIVipPrepaidBroadcastEvent.instance.AddEvent(VIPBroadcast.ClearSelect, ClearColor);
	}

    

	void OnDestroy()
	{
		UIVipPrepaidBroadcastEvent.instance.RemoveEvent(VIPBroadcast.ClearSelect, ClearColor);
	}
	
	public void OnSelete(GameObject go)
	{
		// The broadcast also reaches this node's own ClearColor, so it must come before m_select
		// is activated, or the new mark would be hidden again.
		UIVipPrepaidBroadcastEvent.instance.OnEvent(VIPBroadcast.ClearSelect);
		m_select.SetActive(true);
		ItemManager _item = GameGlobalData.instance.playerData.m_items;
		// A DoubleReel item counts only if its Param4 equals this option's real money. The first
		// match wins and returns, so the AnyDoubleReel search runs only when no such item exists.
		List<Item> _itemList = _item.GetPackageTypeItem(ITEM_TYPE.NORMAL_ITEM, ITEM_DETAIL_TYPE.DoubleReel);
		for(int i = 0; i<_itemList.Count; i++)
		{
			if(_itemList[i].Param4 == info.m_realMoney)
			{
				// The formatted text goes into a local, so str_con keeps its placeholders for
				// later clicks. The two later branches do the same.
				string _con = string.Format(str_con, info.m_name, info.m_realMoney);
				//轮翻卷
				string _str = (_con + string.Format(Helpers.Language(901431), _itemList[i].Name, info.m_gameMoney));
				UICommonHint _hint = UIManager.instance.OpenUI<UICommonHint>();
				// The lambda captures the loop variable i. Because the method returns right after
				// this call, i still holds the matching index when the confirm button runs. The
				// text marks line breaks with the literal "/n", which is replaced here.
				_hint.SetHint(HintType.AlertBox, _str.Replace("/n", "\n"), Helpers.Language(10030), ()=>
                {
                    UIManager.instance.CloseUI<UICommonHint>();
                    ProtoNetWorkMessage.c2gs_use_item _use_item = new ProtoNetWorkMessage.c2gs_use_item();
                    _use_item.index = _itemList[i].PackagePos;
                    _use_item.num = 1;
                    // Paid is called right after the use-item request is sent, without waiting for
                    // a reply.
                    MapServer.instance.Send(_use_item, ProtoNetWorkMessage.GameCode.cmd_c2gs_use_item);
                    Paid();
                });
				return;
			}
		}
		
		
		// The universal reel is used only when no exact-value reel was found, and the first one in
		// the list is taken.
		_itemList = _item.GetPackageTypeItem(ITEM_TYPE.NORMAL_ITEM, ITEM_DETAIL_TYPE.AnyDoubleReel);
		if(_itemList.Count>0)
		{
			//万能轮翻卷
			string _con = string.Format(str_con, info.m_name, info.m_realMoney);
			string _str = (_con + string.Format(Helpers.Language(901431), _itemList[0].Name, info.m_gameMoney));
			UICommonHint _hint = UIManager.instance.OpenUI<UICommonHint>();
			_hint.SetHint(HintType.AlertBox, _str.Replace("/n", "\n"), Helpers.Language(10030), ()=>
            {
                UIManager.instance.CloseUI<UICommonHint>();
                ProtoNetWorkMessage.c2gs_use_item _use_item = new ProtoNetWorkMessage.c2gs_use_item();
                _use_item.index = _itemList[0].PackagePos;
                _use_item.num = 1;
                MapServer.instance.Send(_use_item, ProtoNetWorkMessage.GameCode.cmd_c2gs_use_item);
				
                Paid();
            });
		}
		else
		{
			// With no reel item, the hint shows only the purchase text, and its button simply
			// closes the hint and calls Paid.
			string _con = string.Format(str_con, info.m_name, info.m_realMoney);
			UICommonHint _hint = UIManager.instance.OpenUI<UICommonHint>();
			_hint.SetHint(HintType.AlertBox, _con, str_buy, ()=>
            {
                UIManager.instance.CloseUI<UICommonHint>();
                Paid();
            });
		}
	}
	
	private void ClearColor()
	{
		m_select.SetActive(false);
	}
	
	void Paid()
	{
        // PrepaidPanel.PaidType reads this stored Pay later, so it must be set before the pay-type
        // request goes out.
        VipPayManager.instance.PayInfo = info;
        ProtoNetWorkMessage.c2gs_pay_type _pay_type = new ProtoNetWorkMessage.c2gs_pay_type();
        // int.Parse throws if Define.IssueName is not numeric.
        _pay_type.platform = int.Parse(Define.IssueName);
        MapServer.instance.Send(_pay_type, ProtoNetWorkMessage.GameCode.cmd_c2gs_pay_type);
	}
	
	public void SetNode(Pay payinfo)
	{
		info = payinfo;
		//更改标题文字，充值有礼特殊按照接口定义配表
		if (info.m_type != 0)
		{
			giveTit.text = Helpers.instance.GetLanguageString(950100);
		}
		else
		{
			giveTit.text = Helpers.instance.GetLanguageString(950101);
		}
		// The bound extra-gold marker is visible only when the option is bound.
		m_extraGoldbind.SetActive(payinfo.m_isBind);
		m_goldIngot.text = string.Format(str_extraGold ,payinfo.m_extraAward);
		m_goldIngot2.text = string.Format(str_gold ,payinfo.m_gameMoney);

        infoLable.text = string.Format(LanguageManager.Instance.GetValueById(322001), payinfo.m_gameMoney);
		
		// "{0:c0}" formats as currency with no decimals in the current culture, then "$" is
		// removed and "원" appended. For example, 11000 under en-US gives "$11,000" and then
		// "11,000원". A culture whose currency symbol is not "$" keeps its symbol.
		m_rmb.text = string.Format("{0:c0}", (payinfo.m_realMoney)).Replace("$", string.Empty) + "원";
		m_select.SetActive(false);
	}
}
