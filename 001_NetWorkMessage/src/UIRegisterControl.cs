/*
 * Registration form logic. Each RegisterInputControl calls back on every edit, and NameChange and
 * PasswordChange update the tick marks and two flags. Register sends a c2ls_register_test to the
 * global server only when both flags are set; otherwise it shows a hint and clears the form. Clear
 * also runs on Register_UIOpen.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// 注册逻辑.
/// </summary>
public class UIRegisterControl : MonoBehaviour
{
    [SerializeField] 
    private RegisterInputControl m_name;
    [SerializeField] 
    private RegisterInputControl m_password;
    [SerializeField] 
    private RegisterInputControl m_checkPassword;

    private bool m_bNameIsOK;
    private bool m_bPassword;
    
    private void Awake()
    {
        m_name.SetCallback(NameChange);
        m_password.SetCallback(PasswordChange);
        // Both password fields share PasswordChange, so editing either one rechecks the pair.
        m_checkPassword.SetCallback(PasswordChange);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Register_UIOpen, Clear);
    }

    private void Clear()
    {
        m_name.Gou(false);
        m_password.Gou(false);
        m_checkPassword.Gou(false);

        m_name.OnEnable();
        m_password.OnEnable();
        m_checkPassword.OnEnable();

        m_bNameIsOK = false;
        m_bPassword = false;
    }

    /// <summary>
    /// 关闭界面.
    /// </summary>
    public void Close()
    {
        SingleInstance<UIManager>.instance.CloseUI<UIRegister>(PanelShowStyle.Nomal);
    }

    public void Register()
    {
        if (m_bNameIsOK && m_bPassword)
        { 
            NetworkHelper.OpenHoldOn();
            ProtoNetWorkMessage.c2ls_register_test _msg = new ProtoNetWorkMessage.c2ls_register_test();
            _msg.device_imei = UnityEngine.SystemInfo.deviceUniqueIdentifier;
            _msg.account = m_name.GetInfo();
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // The password's UTF-16LE bytes (Encoding.Unicode) are hashed with MD5, and each of
            // the 16 digest bytes becomes two lowercase hex digits, giving 32 characters.
            byte[] hash = md5.ComputeHash(Encoding.Unicode.GetBytes(m_password.GetInfo()));
            StringBuilder stringBuilder = new StringBuilder();
            foreach (byte b in hash)
            {
                stringBuilder.Append(b.ToString("x2"));
            }
            _msg.sign = stringBuilder.ToString();
            _msg.idfa = SingleInstance<IOSDevInfo>.instance.IDFA;
            SingleInstance<GlobalServer>.instance.Send(_msg, GameCode.CMD_C2LS_Register_Test);
            // The account and the typed password are kept in LoginData after sending.
            SingleInstance<LoginData>.instance.m_registerAccount = _msg.account;
            SingleInstance<LoginData>.instance.m_registerPassword = m_password.GetInfo();
        }
        else if (!m_bNameIsOK)
        {
            // When both checks fail, only the name hint is shown, because the name is tested
            // first.
            UIHelper.ShowHintOnlyOK(SingleInstance<LanguageManager>.instance.GetValueById(902391));
            Clear();
        }
        else if (!m_bPassword)
        {
            UIHelper.ShowHintOnlyOK(SingleInstance<LanguageManager>.instance.GetValueById(902392));
            Clear();
        }
    }

    /// <summary>
    /// 名字判断.
    /// </summary>
    private void NameChange()
    {
        string _str = m_name.GetInfo();
        // Name rule: at least 6 characters, all ASCII letters or digits. "abc123" passes, while
        // "abc_123" and "ab12" fail.
        if (_str.Length >= 6)
        {
            if (IsNumberAndWord(_str))
            {
                m_name.Gou(true);
                m_bNameIsOK = true;
            }
            else
            {
                m_name.Gou(false);
                m_bNameIsOK = false;
            }
        }
        else
        {
            m_name.Gou(false);
            m_bNameIsOK = false;
        }
    }

    private void PasswordChange()
    {
        string _first = m_password.GetInfo();
        string _sec = m_checkPassword.GetInfo();

        // Below 6 characters the flag is cleared and the tick marks are left as they were.
        if (_first.Length < 6)
        {
            m_bPassword = false;
            return;
        }
        // Past the length check the two entries must match exactly, and both fields get the same
        // tick.
        bool _isEqual = _first == _sec;

        m_password.Gou(_isEqual);
        m_checkPassword.Gou(_isEqual);
        m_bPassword = _isEqual;
    }

    /// <summary>
    /// 字母和数字判断.
    /// </summary>
    /// <param name="str">判断的字符串.</param>
    /// <returns>bool值.</returns>
    private bool IsNumberAndWord(string str)
    {
        Regex re = new Regex(@"^([0-9a-zA-Z]+$)", RegexOptions.IgnoreCase);
        //数字验证  
        return re.Match(str).Success;
    }

    /// <summary>
    /// 电话.
    /// </summary>
    private bool IsPhoneNumber(string number)
    {
        // Matches from the start of the string: one or more 1s, then one or more of 3, 5 or 8,
        // then nine digits. With no end anchor, anything may follow.
        Regex re = new Regex(@"^[1]+(3|5|8)+\d{9}", RegexOptions.IgnoreCase);
        //数字验证  
        return re.Match(number).Success;
    }

    private bool IsMail(string mail)
    {
        // Accepts word characters, dots or hyphens before the @, then a bracket with three dotted
        // number groups or one or more dot-ended labels, ending in com or net.
        Regex re = new Regex(@"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))(com|net)$"
            , RegexOptions.IgnoreCase);
        return re.Match(mail).Success;
    }
}
