/*
 * Base class for platform SDK adapters. Nearly every virtual method here is an empty no-op or
 * returns an empty string or zero, so a platform subclass overrides only the calls its SDK
 * supports and the rest do nothing. The shared work is in the GetLoginReturn overloads. Each one
 * turns an SDK login result into a login message with account, signature, device identifier, IDFA
 * value and channel id, and sends it through the global server singleton. Some overloads also
 * record the account in the local save-file singleton or store a bind flag. Others fix the
 * platform id or add a time or product code.
 */
using UnityEngine;
using UnityCommon;
using YiJie;
using System;
using SingleInstance;
using ProtoNetWorkMessage;
using Net;
using Server;
using ProtoTypeBasic;






public class SDKInterface
{
    /// <summary>
    /// Public account id, empty by default. GetUserID in this class ignores it and returns empty,
    /// but a subclass may return this field.
    /// </summary>
    public string userID = string.Empty;

    public SDKInterface()
    {
    }

    public string SdkChannelId { get; set; }

    virtual public void Call()
    {

    }

    virtual public void InitSDK()
    {

    }

    virtual public void Login()
    {

    }

    virtual public void LoginOut()
    {

    }

    virtual public void Buy(bool allowContinuousPay, float amount, int serverId, string roleId, string roleName, string grade, string customInfo, string notifyUrl)
    {
        

    }

    virtual public void Buy(params object[] args)
    {
        

    }

    virtual public void Buy(string unitName, int unitPrice, int count, string callBackInfo, string callBackUrl)
    {


    }

    virtual public void ExitGameFormPlat()
    {

    }

    virtual public string GetUserID()
    {
        return string.Empty;
    }

    virtual public string GetPlatName()
    {
        return string.Empty;
    }

    virtual public int GetPlatFormID()
    {
        return 0;
    }

    virtual public string GetAppID()
    {
        return string.Empty;
    }

    virtual public void TestError()
    {

    }

    /// <summary>
    /// The caller supplies the platform id. The account is also written to the local save file
    /// before the message is sent.
    /// </summary>
    virtual public void GetLoginReturn(int PlatForm, string uid, string token)
    {
        c2ls_login_test msg = new c2ls_login_test();
        msg.account = uid;
        msg.platform_id = PlatForm;
        msg.sign = token;
        msg.device_imei = SystemInfo.deviceUniqueIdentifier;
        msg.screen_size = SingleInstance.SingleInstance<IOSDevInfo>.instance.IDFA;

        int channel_id = 1;
        // Int32.TryParse sets channel_id to 0 when it fails, so the starting value of 1 is lost,
        // and the else branch is what puts 1 into the message. For an IssueName of "12" the
        // message carries 12; for "abc" it carries 1.
        if (Int32.TryParse(Define.IssueName, out channel_id))
            msg.channel_id = channel_id;
        else
            msg.channel_id = 1;

        // The save-file singleton gets the uid in two steps, GetAcc first and then the account
        // property. Only this overload and the guid overload do this; the other two leave the
        // saved account unchanged.
        SingleInstance.SingleInstance<LocallySaveFile>.instance.GetAcc(uid);
        SingleInstance.SingleInstance<LocallySaveFile>.instance.account = uid;


        // The message is sent once under the login command code. Any reply is handled elsewhere.
        SingleInstance.SingleInstance<GlobalServer>.instance.Send(msg, GameCode.CMD_C2LS_Login_Test);
    }

    /// <summary>
    /// This overload fixes the platform id, adds the time value and stores the bind flag on its
    /// singleton before sending.
    /// </summary>
    virtual public void GetLoginReturn(int time, string uid, string sign, bool isBindGoogle)
    {
        c2ls_login_test msg = new c2ls_login_test();
        msg.account = uid;
        msg.platform_id = 152;
        msg.sign = sign;
        msg.device_imei = SystemInfo.deviceUniqueIdentifier;
        msg.screen_size = SingleInstance.SingleInstance<IOSDevInfo>.instance.IDFA;
        msg.r2_time = time;
        SingleInstance.SingleInstance<R2ID>.instance.isBindGoogle = isBindGoogle;
        int channel_id = 1;
        // There is no else branch here. If IssueName does not parse, channel_id is never assigned
        // and keeps the value the new message started with.
        if (Int32.TryParse(Define.IssueName, out channel_id))
        {
            msg.channel_id = channel_id;
            Debug.LogError("msg.channel_id:" + msg.channel_id);
        }

        SingleInstance.SingleInstance<GlobalServer>.instance.Send(msg, GameCode.CMD_C2LS_Login_Test);
    }

    /// <summary>
    /// The guid is used as the account, the platform id is fixed, and the saved account is updated
    /// before the send.
    /// </summary>
    virtual public void GetLoginReturn(string guid, string tokenData)
    {
        c2ls_login_test msg = new c2ls_login_test();
        msg.account = guid;
        msg.platform_id = 155;
        msg.sign = tokenData;
        msg.device_imei = SystemInfo.deviceUniqueIdentifier;
        msg.screen_size = SingleInstance.SingleInstance<IOSDevInfo>.instance.IDFA;

        int channel_id = 1;
        if (Int32.TryParse(Define.IssueName, out channel_id))
        {
            msg.channel_id = channel_id;
            Debug.LogError("msg.channel_id:" + msg.channel_id);
        }

        SingleInstance.SingleInstance<LocallySaveFile>.instance.GetAcc(guid);
        SingleInstance.SingleInstance<LocallySaveFile>.instance.account = guid;


        SingleInstance.SingleInstance<GlobalServer>.instance.Send(msg, GameCode.CMD_C2LS_Login_Test);

        // A confirmation is logged after sending.
        Debug.LogError("发送登陆回调到服务器");
    }

    /// <summary>
    /// The product code is added as app_id. The channel still comes from Define.IssueName, and
    /// nothing is assigned when it fails to parse.
    /// </summary>
    virtual public void GetLoginReturn(int PlatForm, string uid, string token, string channel_id, string productcode)
    {
        c2ls_login_test msg = new c2ls_login_test();
        msg.account = uid;
        msg.platform_id = PlatForm;
        msg.sign = token;
        msg.device_imei = SystemInfo.deviceUniqueIdentifier;
        msg.screen_size = SingleInstance.SingleInstance<IOSDevInfo>.instance.IDFA;

        int channel = 1;
        if (Int32.TryParse(Define.IssueName, out channel))
            msg.channel_id = channel;

        msg.app_id = productcode;
        SingleInstance.SingleInstance<GlobalServer>.instance.Send(msg, GameCode.CMD_C2LS_Login_Test);
    }


     /// <summary>
     /// Analytics hooks. They are empty here, and the Android slot subclass passes them on to Java.
     /// </summary>
     virtual public void SendLoginTalkData(string roleId, string roleName, string roleLev, string vipLev, string zoneId, string zoneName, string accountid, int userMoney, string roleCTime, string clientVersion)
    {
        
    }


    virtual public void SendPayTalkData(string userId, int userMoney, int userLv, string gameVer, string oderId, int orderPrice, int orderGetCount)
    {
        
    }

    virtual public void SendGameInfoTalkData(string roleId, string roleName, string roleLev, string vipLev, string zoneId, string zoneName, string accountid, int userMoney, string roleCTime, string Key)
    {

    }

    /// <summary>
    /// Several Pay signatures exist so that each platform can override the one its SDK takes. All
    /// of them are empty here.
    /// </summary>
    virtual public void Pay(int price, string fixId, string orderNum, string pName, string callbackUrl, string ext, string roleId, string roleName, string roleLevel, string viplevel, string zoneId, string zoneName, string accountid, int userMoney, string roleCTime)
    {
       

    }

    virtual public void Pay(int price, string name, string desc, string info)
    {

    }



    virtual public void Pay(bool b)
    {
        
    }

    virtual public void Pay(int haveMoney, string ext, int price, string productId, string desc, string roleId, int roleLevel, string roleName, string serverId, string serverName, string vip, string callback)
    {
       
    }

    virtual public void Pay(string ext, int price, string productId, string desc, string roleId, string roleName, int serverId, string serverName)
    {

    }

    //[ Talking Data ]
    virtual public void TalkingInit(string appid, string channeid)
    {
        
    }

    virtual public void TalkingToLogin(string value)
    {

    }

    virtual public void TalkingToRegister(string value)
    {

    }

    virtual public void TalkingToCreateRole(string value)
    {

    }

    virtual public void TalkingToPay(string userId, string orderId, int amount, string currency, string payType)
    {
        
    }

    //[ TD GA ]
    virtual public void AddStatistics(long roleid, string roleName, int roleLevel, int zoneId, string zoneName)
    {

        
    }

    //[ UBX ]
    virtual public void SendData(string key, string value)
    {
       

    }

    //获取meta-data内容
    virtual public void GetApplicationMetaData(string key)
    {
       

    }

    virtual public void SendGameData(int type, int serverid, string serverName, string roleId, string roleName, string roleLevel, int moneyNum, long roleCreateTime, long roleLevelUpTime, string vip)
    {

    }

    #region [ -- R2 -- ]
    /// <summary>
    /// Every hook in this region is empty here and does nothing unless a subclass overrides it.
    /// </summary>
    virtual public void bindAndSwitchGoogleGames(string at)
    {
        
    }

    virtual public void doIabPayExternalTrack(string googleProductId, string serverId, string userId, string roleId, string mobileTrans, string adjustTrackToken, double adjustTrackAmount)
    {

    }

    virtual public void HelpshiftLogin(string r2Uid, string roleName)
    {
        
    }

    virtual public void HelpShiftBtn(string rolename, string rolelevel, string serverid)
    {
        
    }

    virtual public void CopyTextToClipboard(string text)
    {
        
    }

    virtual public void GetIabProducts(string str)
    {
        
    }

    virtual public void bindThirdPartyUid(string r2Uid, string thirdPartyUid)
    {
        
    }

    virtual public void unbindThridPartyUid(string r2Uid)
    {
        
    }

    virtual public void showAdImage()
    {
        
    }

    virtual public void R2Pay(string userid, string role, string server, string productId, string mobile_transid, string payment_country)
    {
        
    }

    virtual public void AdjustEvent(string eventToken)
    {
        
    }

    //[네이버 카페]
    virtual public void ShowNaverCafePlugWidget()
    {

    }

    virtual public void OpenNaverCafeApp()
    {

    }

    /// <summary>
    /// Returns an empty string unless a subclass provides token data.
    /// </summary>
    virtual public string GetServerCheckTokenData()
    {
        return string.Empty;
    }

    virtual public void PayPlugin(string pid, string char_name, string cur_game_server, string product_price, int defID, string game_serverTime)
    {
        
    }
    virtual public void FirstTimeExperience(string str)
    {

    }
    virtual public void Retention(string str)
    {

    }
    virtual public void PurchaseCompleteLog(string orderID, string productID, string productName, string price, string categoryStr, string realMoney)
    {

    }

    virtual public void PushEnable(bool flag)
    {

    }

    virtual public void ProtectSessionTracking()
    {

    }

    virtual public void OverPay()
    {

    }

    virtual public void NightPushEnable(bool b)
    {
    
    }

    virtual public void FBLv(string lv)
    {

    }
    //发送支付事件
    virtual public void GetPayInfo(string pid, string char_name, string cur_game_server, string product_price, int price_unit, int product_count, int defid)
    {

    }



    /// <summary>
    /// Device-feature hooks. The Android slot subclass forwards them to its activity object, and
    /// elsewhere they do nothing.
    /// </summary>
    virtual public void SendNotification(string title,string content)
    {
       
    }



    virtual public void ClickShake()
    {

    }




    virtual public void BatteryState()
    {

    }


    virtual public void HideBottomUIMenu()
    {

    }


    #endregion

}
