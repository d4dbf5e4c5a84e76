/*
 * Base for the iOS SDK adapters. Every hook is virtual with an empty body, LoginMode defaults to
 * -1, and m_account holds the account id that adapters store on login. The protected Talking
 * helpers are the shared reporting points that subclasses call for login, registration and
 * payment. PaySuc reports a payment under the appstore pay type unless a subclass overrides it.
 */
using Common;
using UnityEngine;
using SingleInstance;

public class IOSSDKBase
{
    /// <summary>
    /// Empty until an adapter's login callback sets it; IOSSDKInterface.GetAcc returns it.
    /// </summary>
    public string m_account = string.Empty;
    public IOSSDKBase()
    {

    }

    public virtual void Init() { }
    public virtual int LoginMode() { return -1; }

    public virtual void Login() { }
    public virtual void Bind(string uid, string r2id) { }
    public virtual void GMHelp() { }
    public virtual void GMHelpLogin(string r2id = "", string rolename = "", string level = "", string serverId = "", string roleId = "", string extraData = "") { }
    public virtual void LogOut() { }
    public virtual void Pay(Pay p) { }
    public virtual void Pay(PayDef p) { }
    public virtual void SetUserInfo() { }
    public virtual void CallBack(string data) { }
    protected virtual void Pay(string order, string p1, string p2, string p3, string p4, string p5 = "", string p6 = "", string p7 = "", string p8 = "", string p9 = "", int pi = 0, double pd = 0) { }
    public virtual void NormalAdjustEvent(string token, string uid) { }
    public virtual void GetPayInfo(string productIDs) { }
    protected void LoginTalking(string acc)
    {
    }

    protected void RegisterTalking(string acc)
    {
    }

    protected void PayTalking(string acc, string order, int amount, string currencyType, string payType)
    {
    }

    /// <summary>
    /// 支付成功
    /// </summary>
    /// <param name="acc">账号</param>
    /// <param name="order">订单号</param>
    /// <param name="amount">金额</param>
    /// <param name="currencyType">货币类型</param>
    public virtual void PaySuc(string acc, string order, int amount, string currencyType = "CNY")
    {
        PayTalking(acc, order, amount, currencyType, "appstore");
    }
}
