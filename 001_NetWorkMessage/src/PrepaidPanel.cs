/*
 * Runs the recharge list page. On Start and on every enable it broadcasts Refresh_PaidList with
 * VipPayManager's pay list, and it handles PaidByType only while enabled. PaidType works on the
 * Pay stored in VipPayManager.PayInfo by PaidNode.Paid. Type 0 shows a message, 1 opens the SDK
 * payment with the Google product ID, name, server id, amount, pay id and server time, 3 sends
 * c2gs_pay_buy, and 2 or any other value does nothing.
 */
using UnityEngine;

public class PrepaidPanel : MonoBehaviour
{


    VipPrepaidPanel m_curOpenPanel;



    [SerializeField]
    GameObject m_listObj;
    [SerializeField]
    GameObject m_tipObj;

    void Awake()
    {
        // The parent object must carry a VipPrepaidPanel; otherwise this field is null.
        m_curOpenPanel = transform.parent.GetComponent<VipPrepaidPanel>();
    }

    void Start()
    {
        
		UIVipPrepaidBroadcastEvent.instance.OnEvent(VIPBroadcast.Refresh_PaidList, VipPayManager.instance.PayList);
    }
    void OnEnable()
    {
        // Each enable resets the page to show the list and hide the tip.
        m_listObj.SetActive(true);
        m_tipObj.SetActive(false);
		UIVipPrepaidBroadcastEvent.instance.OnEvent(VIPBroadcast.Refresh_PaidList, VipPayManager.instance.PayList);
		UIVipPrepaidBroadcastEvent.instance.AddEvent<int>(VIPBroadcast.PaidByType, PaidType);
    }

    void OnDisable()
    {
		UIVipPrepaidBroadcastEvent.instance.RemoveEvent<int>(VIPBroadcast.PaidByType, PaidType);
    }

    public void PriBtnCallBack()
    {
		UIVipPrepaidBroadcastEvent.instance.OnEvent(VIPBroadcast.ShowPanel, VIPShowType.Privilege);
    }
	
    void PaidType(int type)
    {
		// Cases 1 and 3 dereference this value, so a PaidByType event must come only after PayInfo
		// has been set.
		Pay _pay = VipPayManager.instance.PayInfo;
		switch(type)
		{
		case 0: //韩服只能通过卡诺翻卷或者万能轮翻卷，所以主面板无法充值
			UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, Helpers.instance.GetLanguageString(950102));
			break;
		case 1:
			AllSDKManager.instance.PayPlugin(_pay.GetInfo().m_google_PID, _pay.m_name, ServerDataManager.instance.choiceServer.id.ToString(), _pay.m_realMoney.ToString(), _pay.m_id, Helpers.serverTime.ToString());
			break;
		case 2:
			break;
		case 3:
			ProtoNetWorkMessage.c2gs_pay_buy _payBuy = new ProtoNetWorkMessage.c2gs_pay_buy();
			_payBuy.id = _pay.m_id;
			MapServer.instance.Send(_payBuy, ProtoNetWorkMessage.GameCode.cmd_c2gs_pay_buy);
			break;
		}
    }
}
