/*
 * Adapter for an iOS SDK whose callbacks use the '-'-separated format. CallBack parses the code
 * and key-value pairs, logs the pairs with token and sign masked, and acts on codes 101, 103, 105
 * and 109. Code 101 sends a login-test request with the token as sign and the device's IDFA in the
 * screen_size field, records the account and reports a login. Code 103 reports a registration, and
 * 105 and 109 raise game events. LoginMode returns 2 here, where the other adapters return 1.
 */
using System;
using System.Collections.Generic;
using SingleInstance;
using ProtoNetWorkMessage;
using GameSpace;
using UnityEngine;

public class IOSTimeSDK : IOSSDKBase
{
    /// <summary>
    /// Template with a {0} slot that Init fills with Define.IP.
    /// </summary>
    string _callback = "http://{0}/banben/ios_zfb/index.php";

    public IOSTimeSDK()
        : base()
    {

    }

    public override void Init()
    {
        _callback = string.Format(_callback, Define.IP);
    }

    public override void Login()
    {
        base.Login();
    }

    public override int LoginMode()
    {
        return 2;
    }

    public override void Pay(Pay info)
    {
    }

    public override void Pay(PayDef info)
    {
    }



    public override void CallBack(string data)
    {

        TimeMessageData timeData = ParseData(data);
        if (timeData.m_data != null)
        {
            foreach (var item in timeData.m_data)
            {
                Debug.Log("key=" + item.Key + "  value = " + (item.Key == "token" || item.Key == "sign" ? "***" : item.Value));
            }
        }
        switch (timeData.iret)
        {
            case 101:
                c2ls_login_test cll = new c2ls_login_test();
                cll.account = timeData.m_data["userId"];
                cll.platform_id = 139;
                cll.sign = timeData.m_data["token"];
                cll.device_imei = SystemInfo.deviceUniqueIdentifier;
                // screen_size carries the IDFA from IOSDevInfo rather than a screen size.
                cll.screen_size = SingleInstance.SingleInstance<IOSDevInfo>.instance.IDFA;
                cll.channel_id = int.Parse(Define.IssueName);
                LocallySaveFile.instance.GetAcc(timeData.m_data["userId"]);
                LocallySaveFile.instance.account = timeData.m_data["userId"];
                GlobalServer.instance.Send(cll, GameCode.CMD_C2LS_Login_Test);
                m_account = timeData.m_data["userId"];
                LoginTalking(timeData.m_data["userId"]);
                break;
            case 102:
                break;
            case 103:
                // Code 103 needs a userId key, or the indexer throws.
                RegisterTalking(timeData.m_data["userId"]);
                break;
            case 104:
                break;
            case 105:
                GameEventManager.instance.OnEvent(GameEventEnum.Return_Login);
                break;
            case 106:
                break;
            case 107:
                break;
            case 108:
                break;
            case 109:
                GameEventManager.instance.OnEvent(GameEventEnum.TimeSDK_Back);
                break;
        }

    }

    public override void PaySuc(string acc, string order, int amount, string currencyType)
    {
        // The opposite test from IOSR2SDK: pay type 0 goes to the base appstore report, and any
        // other value is tagged timeSDK.
        if (GameGlobalData.s_paytype == 0)
        {
            base.PaySuc(acc, order, amount, currencyType);

        }
        else
        {
            PayTalking(acc, order, amount, currencyType, "timeSDK");
        }
    }

    /// <summary>
    /// Code and payload are split by the first '-', so a '-' inside a value stays; a message
    /// without '-' throws.
    /// </summary>
    private TimeMessageData ParseData(string data)
    {
        string[] pp = data.Split(new char[] { '-' }, 2);
        TimeMessageData timeData = new TimeMessageData();
        timeData.iret = int.Parse(pp[0]);
        timeData.m_data = new Dictionary<string, string>();
        if (string.IsNullOrEmpty(pp[1])) return timeData;
        string s = pp[1].Replace(" ", string.Empty);
        s = s.Replace("{", string.Empty);
        s = s.Replace("}", string.Empty);
        // RemoveEmptyEntries drops empty pieces, so "103-{userId=5,}" yields only userId to 5, and
        // "103-{}" yields no pairs. A piece without '=' still throws IndexOutOfRangeException on
        // param[1].
        string[] allparam = s.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string ss in allparam)
        {
            string[] param = ss.Split(new char[] { '=' }, 2);
            timeData.m_data.Add(param[0], param[1]);

        }

        return timeData;
    }

}
