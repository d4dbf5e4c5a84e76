using System.Collections.Generic;

/// <summary>
/// The recharge packages the server offers (gs2c_get_pay_list), the package chosen for the purchase
/// under way, and the store's price text of each product id.
/// </summary>
public class VipPayManager : SingleInstance<VipPayManager>
{
    private List<Pay> m_payList = new List<Pay>();

    /// <summary>
    /// Package PaidNode chose; the payment route answer (PaidByType) buys it.
    /// </summary>
    public Pay PayInfo;

    /// <summary>
    /// Store product id to the price text the store shows for it (updated by the store SDK).
    /// </summary>
    public Dictionary<string, string> payDic = new Dictionary<string, string>();

    public List<Pay> PayList
    {
        get { return m_payList; }
    }

    /// <summary>
    /// Replaces the packages with the server's list and tells the open recharge page.
    /// </summary>
    public void SetPayList(IList<ProtoNetWorkMessage.pay_info> infos)
    {
        m_payList = new List<Pay>();
        foreach (ProtoNetWorkMessage.pay_info info in infos)
        {
            Pay pay = new Pay();
            pay.Init(info);
            m_payList.Add(pay);
            if (!string.IsNullOrEmpty(pay.m_appstroneID) && !payDic.ContainsKey(pay.m_appstroneID))
            {
                payDic.Add(pay.m_appstroneID, pay.m_realMoney.ToString());
            }
        }
        UIVipPrepaidBroadcastEvent.instance.OnEvent(VIPBroadcast.Refresh_PaidList, m_payList);
    }
}
