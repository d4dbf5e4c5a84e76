/*
 * Adapter for an iOS SDK whose callbacks arrive as '@'-separated messages. CallBack parses each
 * message into a code and key-value pairs, logs the pairs with token and sign masked, and acts on
 * a few codes. Code 101 sends a login-test request that includes the SDK timestamp; 300 finishes
 * an account login by storing ids and requesting the game server list; 301 fills localized prices
 * into VipPayManager's table; and 302 opens the VIP prepaid panel. Payment success is reported
 * under one of two pay types, chosen by GameGlobalData.s_paytype.
 */
using System;
using System.Collections.Generic;
using SingleInstance;
using ProtoNetWorkMessage;
using GameSpace;
using UnityEngine;

public class IOSR2SDK : IOSSDKBase
{
        /// <summary>
        /// Format template with one {0} slot, filled with Define.IP by Init. A second Init finds no
        /// slot left, so the string stays unchanged.
        /// </summary>
        string _callback = "http://{0}/sdk/pay/iospay/index.php";

        public IOSR2SDK():base()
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
    /// <summary>
    /// Bind, GMHelpLogin, GMHelp and LogOut only pass their arguments to the base hooks.
    /// </summary>
    public override void Bind(string uid,string r2id)
    {
        base.Bind(uid,r2id);
    }


    public override void GMHelpLogin(string r2id = "", string rolename = "", string level = "", string serverId = "", string roleid = "", string extraData = "")
    {
            base.GMHelpLogin(r2id,rolename, level,serverId,roleid, extraData);
    }
        public override void GMHelp()
        {
                base.GMHelp();
        }
        public override void LogOut()
        {
                base.LogOut();
        }
        public override int LoginMode()
        {
            return 1;
        }

        public override void Pay(Pay info)
        {
        }

        public override void Pay(PayDef info)
        {
        }
        protected void R2Pay(string order, string p1, string p2, string p3, string p4, string p5 = "", string p6 = "", string p7 = "", string p8 = "", string p9 = "", int pi = 0, double pd = 0)
        {
        }

        /// <summary>
        /// Only logs the requested ids; prices are applied when a code 301 callback arrives.
        /// </summary>
        public override void GetPayInfo(string productIDs)
        {
                Debug.Log("productIDs======" + productIDs);
        }

         public override void NormalAdjustEvent(string token, string uid)
        {
                Debug.Log("token== " + token + "  uis=== " + uid);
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
                                // Code 101 needs userId, sign and timestamp keys. Unlike the other
                                // adapters, the sign comes from the sign key, and the timestamp
                                // must fit in an int or int.Parse throws.
                                Debug.Log("uid=  " + timeData.m_data["userId"] + "  ,time= " + timeData.m_data["timestamp"]);
                                c2ls_login_test cll = new c2ls_login_test();
                                cll.account = timeData.m_data["userId"];
                                cll.platform_id =152;
                                cll.sign = timeData.m_data["sign"];
                                cll.device_imei =SystemInfo.deviceUniqueIdentifier;
                                cll.screen_size = string.Empty;
                                cll.channel_id = int.Parse(Define.IssueName);
                                cll.r2_time = int.Parse(timeData.m_data["timestamp"]);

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
                        case 300:          
                              Debug.Log("uid=  " + timeData.m_data["userId"] + "  ,r2id= " + timeData.m_data["r2id"]);
                                // Here m_account takes the r2id value rather than userId, while
                                // the numeric userId is parsed as a long into the global user
                                // data.
                                m_account = timeData.m_data["r2id"];

                                GameGlobalData.instance.userData.userId = long.Parse(timeData.m_data["userId"]);
                                // With auto-login on, the login-success broadcast is skipped. The
                                // logging flag, the server-list request and the wait screen follow
                                // either way.
                                if (!Game.m_autoLogin)
                                {
                                        UILoginBroadcastEvent.instance.OnEvent(LoginBroadcast.Login_Success); //触发回调
                                }
                                AllSDKManager.instance.b_IsLogining = true;

                                c2ls_request_game_server_list c2lsLogin = new c2ls_request_game_server_list();
                                GlobalServer.instance.Send(c2lsLogin, GameCode.CMD_C2LS_RequestGameServerList);
                                NetworkHelper.OpenHoldOn();//开启链接等待界面
                                
                                break;
                    case 301:
                        Debug.Log("infos===  " + timeData.m_data["infos"]);
                        //价格
                        string infos = timeData.m_data["infos"];
                        // infos is a ';'-separated list of 'id+price+code' entries. For example,
                        // "p1+6.00+USD;" sets payDic["p1"] to "USD 6.00", and the empty piece
                        // after the trailing ';' is skipped. Ids that are not already keys are
                        // ignored. A matching entry with fewer than three '+' parts throws
                        // IndexOutOfRangeException. ParseData has already stripped all spaces and
                        // split on ',', so no entry can contain either.
                        string[] payinfos = infos.Split(';');
                        Debug.Log("payinfos====" + payinfos.Length);
                        for (int i = 0; i < payinfos.Length; i++)
                        {
                            //单个商品信息
                            if (!string.IsNullOrEmpty(payinfos[i]))
                            {
                                string[] info = payinfos[i].Split('+');
                                if (VipPayManager.instance.payDic.ContainsKey(info[0]))
                                {
                                    Debug.Log("code====" + info[2]);
                                    VipPayManager.instance.payDic[info[0]] = info[2]+ " " + info[1];
                                }
                            }
                        }
                        break;
                    case 302:
                        // Opens the prepaid page and, when Helpers.instance.pushPanel names a
                        // panel, links that panel to UIVipPrepaid through PushRelevan.
                        UIManager.instance.OpenUI<UIVipPrepaid>(PanelShowStyle.Nomal).ShowVIPPanel(VIPShowType.Prepaid);
                        if (!string.IsNullOrEmpty(Helpers.instance.pushPanel))
                        {
                            UIManager.instance.PushRelevan("UIVipPrepaid", Helpers.instance.pushPanel);
                        }
                        break;
                }
        }

        public override void PaySuc(string acc, string order, int amount, string currencyType)
        {
                // Pay type 1 reports through the base, tagged appstore; any other value is tagged
                // R2SDK.
                if (GameGlobalData.s_paytype == 1)
                {
                        base.PaySuc(acc, order, amount, currencyType);

                }
                else
                {
                        PayTalking(acc, order, amount, currencyType, "R2SDK");
                }
        }

        /// <summary>
        /// Same format as the other adapters but split on '@', so values may contain '-'. A ','
        /// inside a value still breaks parsing, and a duplicate key throws.
        /// </summary>
        private TimeMessageData ParseData(string data)
        {
                // Worked example: "300@{userId=7, r2id=ab}" splits into "300" and "{userId=7,
                // r2id=ab}", giving the pairs userId to 7 and r2id to ab. The split has no limit,
                // so text after a second '@' is dropped. A message with no '@' throws
                // IndexOutOfRangeException on pp[1].
                string[] pp = data.Split('@');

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
                        string[] param = ss.Split(new char[] { '=' }, 2);
                        timeData.m_data.Add(param[0], param[1]);

                }

                return timeData;
        }

      
}
