/*
 * Receives login SDK callbacks as text, splits each into a numeric result code and key=value
 * pairs, and acts on the code. The success code builds a test-login request from the userId and
 * token pairs, sends it to the login server and records the account locally. The switch-callback
 * code raises TimeSDK_Back. Other codes are ignored once the pairs have been logged.
 */
using UnityEngine;
using System.Collections.Generic;
using SingleInstance;
using GameSpace;
using ProtoNetWorkMessage;
using ProtoMessage;
using Asset;

public class TimeMessageData
{
    public int iret;
   public Dictionary<string, string> m_data;
}

public class TimeMessageRecv : MonoSingleInstanceDontDestroy<TimeMessageRecv>
{
    public string m_account = string.Empty;
    public void TimeSDKMessage(string data)
    {
        //接收到的数据包括 编码方式和 编码
        TimeMessageData t = ParseData(data);

        if(t.m_data != null)
        {
            foreach(var kv in t.m_data)
            {
                Debug.Log("key=" + kv.Key + "  value = " + (kv.Key == "token" ? "***" : kv.Value));
            }
        }

        switch(t.iret)
        {
            case 101://成功
                c2ls_login_test login = new c2ls_login_test();
                // A missing userId or token key makes the dictionary indexer throw
                // KeyNotFoundException, and no login is sent.
                login.account = t.m_data["userId"];
                login.platform_id = 139;
                login.sign = t.m_data["token"];
                login.device_imei = SystemInfo.deviceUniqueIdentifier;
                login.screen_size = string.Empty;
                // int.Parse throws if Define.IssueName is not a whole number.
                login.channel_id = int.Parse(Define.IssueName);
                LocallySaveFile.instance.GetAcc(t.m_data["userId"]);
                LocallySaveFile.instance.account = t.m_data["userId"];
                GlobalServer.instance.Send(login, GameCode.CMD_C2LS_Login_Test);
                m_account = t.m_data["userId"];
                break;
            case 102://失败
                break;
            case 103://退出成功
                break;
            case 104://退出失败
                break;
            case 105://切换成功
                break;
            case 106://切换失败
                break;
            case 107://绑定关系
                break;
            case 108://接口调用成功
                break;
            case 109://切换回调
                GameEventManager.instance.OnEvent(GameEventEnum.TimeSDK_Back);
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Example: "101-{userId=abc, token=xyz}" gives iret 101 and the pairs userId→abc and token→xyz
    /// once spaces and braces are stripped.
    /// </summary>
    private TimeMessageData ParseData(string data)
    {
        // Only the first '-' separates the code from the payload; later '-' stay in the values.
        // Input without a '-' throws IndexOutOfRange at datas_t[1].
        string[] datas_t = data.Split(new char[] { '-' }, 2);//分离出 编码方式和 编码
        TimeMessageData t = new TimeMessageData();
        t.iret = int.Parse(datas_t[0]);
        t.m_data = new Dictionary<string, string>();
        if(string.IsNullOrEmpty(datas_t[1]))
        {
            return t;
        }
        // Removing every space also removes spaces inside values.
        string str = datas_t[1].Replace(" ", string.Empty);
        str = str.Replace("{", string.Empty);
        str = str.Replace("}", string.Empty);
        if (string.IsNullOrEmpty(str))
        {
            return t;
        }
        // A value that contains a comma is cut into two items here.
        string[] datas = str.Split(',');

        foreach(string val in datas)
        {
            // Splitting on the first '=' keeps any later '=' in the value; an item with no '='
            // throws at data_t[1], and a repeated key makes Add throw.
            string[] data_t = val.Split(new char[] { '=' }, 2);
            t.m_data.Add(data_t[0], data_t[1]);
        }
       

        return t;
    }
}
