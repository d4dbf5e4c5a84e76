/*
 * Passes the shared SDK calls to an Android activity through Unity's JNI bridge. Call, run by
 * InitSDK, gets the activity singleton and the login manager object from it and keeps both. Login,
 * logout, exit, payment, analytics and meta-data requests then pass their arguments in the same
 * order to the login manager object. Battery, notification, shake and bottom-menu requests go to
 * the activity object instead. GetLoginReturn defers to the base class, which builds the login
 * message and sends it. Platform name, app id and platform id are fixed values.
 */
using UnityEngine;

public class AndSlotSdkManager : SDKInterface
{
    private const string APPID = "YOUR_APP_ID";
    private const string platName = "slot";
    private const int priceRate = 1;

    /// <summary>
    /// Activity object returned by the static GetInstance. It is null until Call runs, and while it
    /// is null the four device-feature methods below do nothing.
    /// </summary>
    private AndroidJavaObject mainactivityObj;
    /// <summary>
    /// Login manager taken from the activity in Call. Login, logout, exit, pay and the analytics
    /// methods use it without a null check, so InitSDK must have run before any of them.
    /// </summary>
    private AndroidJavaObject loginAndroidObj;

    public AndSlotSdkManager()
    {

    }

    public override void Call()
    {
        Debug.LogError("调用android ");
        // The using block disposes only the class handle. The two objects fetched through it are
        // kept in fields for later calls.
        using (AndroidJavaClass playerClass = new AndroidJavaClass("com.weltanor.shi.guang.MainActivity"))
        {
            mainactivityObj = playerClass.CallStatic<AndroidJavaObject>("GetInstance");
            loginAndroidObj = mainactivityObj.Call<AndroidJavaObject>("GetLoginManagerInterface");
        }
        Debug.LogError("调用android完毕");
    }

    public override void InitSDK()
    {
        Debug.LogError("初始化SDK");
        Call();
    }

    public override void Login()
    {
        Debug.LogError("登陆SDK_shiguang");
        loginAndroidObj.Call("Login");
    }

    public override void LoginOut()
    {
        Debug.LogError("登出SDK_shiguang");
        loginAndroidObj.Call("LoginOut");
    }

    public override void ExitGameFormPlat()
    {
        Debug.LogError("退出游戏_SDK_shiguang");
        loginAndroidObj.Call("OnExit");
    }

    //测试错误
    public override void TestError()
    {


    }

    public override int GetPlatFormID()
    {
        return 144;
    }

    public override void GetLoginReturn(int PlatForm, string uid, string token)
    {
        base.GetLoginReturn(PlatForm, uid, token);

    }

    public override string GetAppID()
    {
        return APPID;
    }


    public override string GetUserID()
    {
        // Returns the base userID field. Nothing in this class assigns it, so it stays empty
        // unless it is set from outside.
        return userID;
    }

    public override string GetPlatName()
    {
        return platName;
    }

    public override void SendLoginTalkData(string roleId, string roleName, string roleLev, string vipLev, string zoneId, string zoneName, string accountid, int userMoney, string roleCTime, string clientVersion)
    {

        // Arguments reach the Java method in this exact order, with userMoney passed as a Java
        // int. If the order or a type changes here, the call no longer matches the Java signature.
        loginAndroidObj.Call("SendLoginData", roleId, roleName, roleLev, vipLev, zoneId, zoneName, accountid, userMoney, roleCTime, clientVersion);
    }

    public override void SendPayTalkData(string userId, int userMoney, int userLv, string gameVer, string oderId, int orderPrice, int orderGetCount)
    {

        loginAndroidObj.Call("SendPayData", userId, userMoney, userLv, gameVer, oderId, orderPrice, orderGetCount);
    }

    public override void SendGameInfoTalkData(string roleId, string roleName, string roleLev, string vipLev, string zoneId, string zoneName, string accountid, int userMoney, string roleCTime, string Key)
    {

        loginAndroidObj.Call("SendGameInfo", roleId, roleName, roleLev, vipLev, zoneId, zoneName, accountid, userMoney, roleCTime, Key);
    }

    public override void Pay(int price, string fixId, string orderNum, string pName, string callbackUrl, string ext, string roleId, string roleName, string roleLevel, string viplevel, string zoneId, string zoneName, string accountid, int userMoney, string roleCTime) {

        // Fifteen values are passed by position: price and userMoney as ints, the rest as strings.
        loginAndroidObj.Call("Pay", price, fixId, orderNum, pName, callbackUrl, ext, roleId, roleName, roleLevel, viplevel, zoneId, zoneName, accountid, userMoney, roleCTime);
    }

    public override void TalkingInit(string appid, string channeid)
    {
        loginAndroidObj.Call("InitTalkingData", appid, channeid);
    }

    public override void TalkingToLogin(string value)
    {
        loginAndroidObj.Call("LoginToTalkData", value);
    }

    public override void TalkingToRegister(string value)
    {
        loginAndroidObj.Call("RegisterToTalkData", value);
    }

    public override void TalkingToCreateRole(string value)
    {
        loginAndroidObj.Call("CreateRoleToTalkData", value);
    }

    public override void TalkingToPay(string userId, string orderId, int amount, string currency, string payType)
    {
        loginAndroidObj.Call("PayToTalkData", userId, orderId, amount, currency, payType);
    }

    public override void GetApplicationMetaData(string key)
    {
        // This is the only login-manager call that checks for null, so it is skipped silently if
        // InitSDK has not run.
        if (loginAndroidObj != null)
        {
            Debug.LogError("获取时光渠道号 " + key);
            loginAndroidObj.Call("GetApplicationMetaData", key);
        }
    }



    //电池电量
    public override void BatteryState()
    {
        if (mainactivityObj != null)
        {
            mainactivityObj.Call("MonitorBatteryState");
        }
    }


    //发送推送通知
    public override void SendNotification(string title, string content)
    {
        if (mainactivityObj != null)
        {
            mainactivityObj.Call("SendNotification", title, content);
        }
    }


    public override void ClickShake()
    {
        if (mainactivityObj != null)
        {
            mainactivityObj.Call("ClickShake");
        }
    }

    public override void HideBottomUIMenu()
    {
        if (mainactivityObj != null)
        {
            // Java method names are case-sensitive, and this one starts in lower case unlike the
            // others.
            mainactivityObj.Call("hideBottomUIMenu");
        }
    }



}
