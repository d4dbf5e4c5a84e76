/*
 * Handles the bottom buttons of the system menu: change role, change server, notice and help.
 * Change role and change server first set strHint to the localized prompt, then ShowHintUI opens a
 * confirm dialog that shows it. Only the confirm button closes the system UI, runs ButtonCallBack
 * for the chosen action and stops automatic path-finding. Each return path resets the same
 * SystemSettingManager state before asking NetworkHelper to leave gameplay for role selection,
 * server selection or login. ButtonCallBack then clears guide and unlock-animation data.
 */
using UnityEngine;
using GameProto;
using System.Security.Cryptography;
using SingleInstance;
using UnityCommon;
using UnityCommon.OpenApi;
using UnityEngineInternal;
using StageSystem;

public class BottomBtn : MonoBehaviour
{
    /// <summary>
    /// The localized strings are looked up once, when the component object is created, and are
    /// never reassigned afterwards.
    /// </summary>
    string STR_CANCEL = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(70002);
    string STR_SURE = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(70001);
    string STR_CHANGE_ROLE = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950169);
    string STR_CHANGE_SERVER = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950170);
    string STR_EXITGAME = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950171);
    /// <summary>
    /// Prompt text shared between the click handlers and ShowHintUI. It must be set before
    /// ShowHintUI is called, since the dialog shows whatever value it holds at that moment.
    /// </summary>
    string strHint = string.Empty;
    //切换角色按钮点击回调
    public void ChangeRoleBtnClick()
    {
        strHint = STR_CHANGE_ROLE;
        //切换角色按钮点击回调
        ShowHintUI(SettingBtnType.ChangeRole);
    }

    //切换服务器按钮点击回调
    public void ChangeServerBtnClick()
    {
        // The displayed text and the action passed here are both the change-server ones.
        strHint = STR_CHANGE_SERVER;
        ShowHintUI(SettingBtnType.ChangeServer);
    }
    public void ExitGameBtnClick()
    {
    }
    //公告按钮点击回调
    public void GameNoticeBtnClick()
    {
        // Swaps the system panel for the notice panel, closing one before opening the other.
        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UISystem>(PanelShowStyle.CenterScaleBigNomal);
        SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UINotice>(PanelShowStyle.Nomal);
    }
    public void HelpShiftBtnOnClick()
    {
        // Both SDK calls run on the same click; the help call receives three empty strings.
        SingleInstance.MonoSingleInstanceDontDestroy<AllSDKManager>.instance.HelpShiftBtn(string.Empty, string.Empty, string.Empty);
        SingleInstance.MonoSingleInstanceDontDestroy<AllSDKManager>.instance.ShowNaverCafePlugWidget();
    }

    /// <summary>
    /// Opens the common hint dialog with strHint plus a cancel and a confirm button. Cancel only
    /// closes the dialog. Confirm closes the dialog and the system UI, runs the action for the
    /// captured type, then stops automatic path-finding.
    /// </summary>
    private void ShowHintUI(SettingBtnType type)
    {
        UICommonHint tItemUI = SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);

        tItemUI.SetHint(HintType.TYPE3, strHint, STR_CANCEL,
            () =>
            {
                SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            }
            , STR_SURE,
            () => {
                SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UISystem>(PanelShowStyle.CenterScaleBigNomal);
                ButtonCallBack(type);
                SingleInstance.SingleInstance<RoleAutoAction.AutoRealize>.instance.StopFindWay();
            });
    }

    /// <summary>
    /// The guide and unlock-animation data are cleared after every type, including a value that
    /// matches no case.
    /// </summary>
    private void ButtonCallBack(SettingBtnType type)
    {
        switch (type)
        {
            case SettingBtnType.ChangeRole:
                BackToSelectRole();   //切换角色
                break;
            case SettingBtnType.ChangeServer:
                BackToSelectServer();//选择服务器
                break;
            case SettingBtnType.ExitGame:
                BackToLogin();  //退出游戏
                break;
        }
        UnityCommon.SingleInstance.SingleInstance<UGuideData>.Instance.ClearData();
        UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.ClearData ();
    }

    void BackToSelectServer()
    {
        // These four SystemSettingManager calls are the same ones BackToSelectRole and BackToLogin
        // make before their own NetworkHelper transition.
        SingleInstance.SingleInstance<SystemSettingManager>.instance.SetSellState();
        SingleInstance.SingleInstance<SystemSettingManager>.instance.SetSells();
        SingleInstance.SingleInstance<SystemSettingManager>.instance.SetPickState();
        SingleInstance.SingleInstance<SystemSettingManager>.instance.SetPicks();
        NetworkHelper.RecentServer(NetworkHelper.State.GamePlay);
        UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.ClearData();
    }

    void BackToSelectRole()
    {
        SingleInstance.SingleInstance<SystemSettingManager>.instance.SetSellState();
        SingleInstance.SingleInstance<SystemSettingManager>.instance.SetSells();
        SingleInstance.SingleInstance<SystemSettingManager>.instance.SetPickState();
        SingleInstance.SingleInstance<SystemSettingManager>.instance.SetPicks();
        NetworkHelper.ChoiceRole(NetworkHelper.State.GamePlay);
    }

    void BackToLogin()
    {
        SingleInstance.SingleInstance<SystemSettingManager>.instance.SetSellState();
        SingleInstance.SingleInstance<SystemSettingManager>.instance.SetSells();
        SingleInstance.SingleInstance<SystemSettingManager>.instance.SetPickState();
        SingleInstance.SingleInstance<SystemSettingManager>.instance.SetPicks();
        NetworkHelper.AfreshLogin(NetworkHelper.State.GamePlay);
    }

    /// <summary>
    /// Builds and sends the test login request. The account comes from LoginData. The sign is the
    /// MD5 of the password's UTF-16 (Encoding.Unicode) bytes, written as lowercase hex with two
    /// digits per byte, so the 16-byte hash becomes a 32-character string.
    /// </summary>
    void LoginServerConnectSuccess ()
    {
        ProtoNetWorkMessage.c2ls_login_test login = new ProtoNetWorkMessage.c2ls_login_test ();
        login.account = SingleInstance.SingleInstance<LoginData>.instance.account;
        login.platform_id = 100;
        MD5 md5 = new MD5CryptoServiceProvider ();
        byte[] byt = md5.ComputeHash (System.Text.Encoding.Unicode.GetBytes (SingleInstance.SingleInstance<LoginData>.instance.password));
        System.Text.StringBuilder md5string = new System.Text.StringBuilder ();
        foreach(byte bt in byt)
        {
            md5string.Append (bt.ToString ("x2"));
        }
        login.sign = md5string.ToString ();
        login.device_imei = SystemInfo.deviceUniqueIdentifier;
        login.screen_size = SingleInstance.SingleInstance<IOSDevInfo>.instance.IDFA;
        // Define.IssueName must hold a decimal integer, or int.Parse throws FormatException and
        // the request is never sent.
        login.channel_id = int.Parse (int.Parse (Define.IssueName).ToString ());

        SingleInstance.SingleInstance<GlobalServer>.instance.Send<ProtoNetWorkMessage.c2ls_login_test> (login, ProtoNetWorkMessage.GameCode.CMD_C2LS_Login_Test);
        NetworkHelper.OpenHoldOn ();
    }
}
