/*
 * Handles one iOS login SDK's callbacks. Each message is parsed into a code and key-value pairs,
 * the pairs are logged with token and sign masked, and the code decides the action: 101 and 105
 * act, and the rest are ignored. Code 101 sends a login-test request built from the userId and
 * token and records the account, while 105 raises the return-to-login event. Pay requests and
 * payment success are passed to the base helpers with a fixed argument order.
 */
using System;
using System.Collections.Generic;
using SingleInstance;
using ProtoNetWorkMessage;
using GameSpace;
using UnityEngine;

public class IOSBuGuSDK : IOSSDKBase
{

        public IOSBuGuSDK()
            : base()
        {

        }

    public override void Init()
    {
        base.Init();

    }

    public override void Login()
    {
        base.Login();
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
                // Code 101 needs both a userId key and a token key; if either is missing, the
                // dictionary indexer throws KeyNotFoundException. A non-numeric Define.IssueName
                // makes int.Parse throw.
                cll.account = timeData.m_data["userId"];
                cll.platform_id = 141;
                cll.sign = timeData.m_data["token"];
                cll.device_imei = SystemInfo.deviceUniqueIdentifier;
                cll.screen_size = string.Empty;
                cll.channel_id = int.Parse(Define.IssueName);

                LocallySaveFile.instance.GetAcc(timeData.m_data["userId"]);
                LocallySaveFile.instance.account = timeData.m_data["userId"];
                GlobalServer.instance.Send(cll, GameCode.CMD_C2LS_Login_Test);
                m_account = timeData.m_data["userId"];
                break;
            case 102:
                break;
            case 103:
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
        }

    }

    public override void Pay(Pay info)
    {

        // The arguments, in order, are: an order id from DateTime.Now.ToBinary(), the server id,
        // the chosen server name, the product id, the item name, two empty strings, the price, the
        // player id, the player name and two zeros.
        Pay(DateTime.Now.ToBinary().ToString(), Game.m_serverID.ToString(), ServerDataManager.instance.choiceServer.name, info.m_appstroneID,
              info.m_name, string.Empty, string.Empty, info.m_realMoney.ToString(), Helpers.playerInfo.m_ID.ToString(), Helpers.playerInfo.m_name, 0, 0);
    }

    public override void Pay(PayDef info)
    {
        Pay(DateTime.Now.ToBinary().ToString(), Game.m_serverID.ToString(), ServerDataManager.instance.choiceServer.name,
                     info.m_appproductID , info.m_name, string.Empty, 
                   string.Empty, info.m_realMoney.ToString(), Helpers.playerInfo.m_ID.ToString(), Helpers.playerInfo.m_name, 0, 0);
    }

    public override int LoginMode()
    {
        return 1;
    }
    /// <summary>
    /// Expects "code-{k=v, ...}". Spaces and braces are stripped. A value with ','
    /// breaks parsing, a message with no '-' throws, and a repeated key throws on Add.
    /// </summary>
    private TimeMessageData ParseData(string data)
    {
        // Worked example: "101-{userId=42, token=abc}" gives code 101. Stripping spaces and braces
        // leaves "userId=42,token=abc", which splits into the pairs userId to 42 and token to abc.
        string[] pp = data.Split(new char[] { '-' }, 2);

        TimeMessageData timeData = new TimeMessageData();
        timeData.iret = int.Parse(pp[0]);
        timeData.m_data = new Dictionary<string, string>();
        if (string.IsNullOrEmpty(pp[1])) return timeData;
        string s = pp[1].Replace(" ", string.Empty);
        s = s.Replace("{", string.Empty);
        s = s.Replace("}", string.Empty);
        if (string.IsNullOrEmpty(s)) return timeData;
        string[] allparam = s.Split(',');
        foreach (string ss in allparam)
        {
            // The limit of 2 keeps any '=' after the first inside the value.
            string[] param = ss.Split(new char[] { '=' }, 2);
            timeData.m_data.Add(param[0], param[1]);

        }

        return timeData;
    }

    public override void PaySuc(string acc, string order, int amount, string currencyType)
    {
        PayTalking(acc, order, amount, currencyType, "buguSDK");
    }

}
