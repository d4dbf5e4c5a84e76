/*
 * Fronts one selected iOS SDK adapter. SelectSDK picks or builds the adapter for a type id and
 * caches it. Every other public method, plus the StringMessage receiver for raw callback strings,
 * passes its call on to that adapter. Awake must run before SelectSDK, and SelectSDK before
 * anything else, because both the cache and the current adapter start out null.
 */
using System.Collections.Generic;
using SingleInstance;
using GameSpace;
using UnityEngine;
using UnityCommon;
using ProtoNetWorkMessage;

public class IOSSDKInterface : MonoSingleInstanceDontDestroy<IOSSDKInterface>
{
        Dictionary<int, IOSSDKBase> m_sdks;
        List<int> m_sdkType;


       
        IOSSDKBase m_sdk;

        public List<int> sdkType
        {
                get
                {
                        return m_sdkType;
                }
        }
        void Awake()
        {
                m_sdks = new Dictionary<int, IOSSDKBase>();
                m_sdkType = new List<int>();
       
        }

        public void SelectSDK(int sdkType)
        {
                // A cached adapter is reused as it is, so Init runs only on the first selection of
                // each type.
                if (m_sdks.ContainsKey(sdkType))
                {

                        m_sdk = m_sdks[sdkType];
                        return;
                }

                switch (sdkType)
                {
                        // Types 1 and 2 each build an IOSR2SDK, and each instance keeps its own
                        // m_account.
                        case 1:
                                m_sdk = new IOSR2SDK();
                                break;
                   case 2:
                        m_sdk = new IOSR2SDK();
                    break;
                }
                m_sdks.Add(sdkType, m_sdk);
                m_sdk.Init();
        }

        public string GetAcc()
        {
                return m_sdk.m_account;
        }
        public int GetLoginMode()
        {
            return m_sdk.LoginMode();
        }
        public void Login()
        {
                m_sdk.Login();
        }
    public void BindGCAcc(string userid, string r2id)
    {
        m_sdk.Bind(userid,r2id);
    }
    public void GMHelpLogin(string r2id = "", string rolename = "", string level = "", string serverId = "", string roleID = "", string extraData = "")
    {
            m_sdk.GMHelpLogin(r2id, rolename, level, serverId, roleID, extraData);
    }
    public void GMHelp()
    {
        m_sdk.GMHelp();
    }
     
        public void Logout()
        {
                m_sdk.LogOut();
        }
        public void AdEvent(string token, string uid)
        {
                m_sdk.NormalAdjustEvent(token, uid);
        }
        public void GetPayInfos(string productIds)
        {
            m_sdk.GetPayInfo(productIds);
        }
        /// <summary>
        /// Receives a raw callback string and hands it to the current adapter, which parses it and
        /// acts on its code.
        /// </summary>
        void StringMessage(string data)
        {
                m_sdk.CallBack(data);
        }

        public void Pay(Pay pay)
        {
                m_sdk.Pay(pay);
        }
        public void Pay(PayDef pay)
        {
                m_sdk.Pay(pay);
        }

    /// <summary>
    /// 支付成功
    /// </summary>
    /// <param name="acc">账号</param>
    /// <param name="order">订单号</param>
    /// <param name="amount">金额</param>
    /// <param name="currencyType">货币类型</param>
    public void PaySuc(string acc, string order, int amount, string currencyType)
    {
        // The adapter decides the pay type tag; IOSR2SDK and IOSTimeSDK, for example, choose it
        // from GameGlobalData.s_paytype.
        m_sdk.PaySuc(acc, order, amount, currencyType);
    }
}
