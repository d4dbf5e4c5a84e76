/*
 * Drives the shared hint dialog from static settings. UICommonHint.SetHint writes the g_ and s_
 * fields and raises BLL_UI_HintRefresh. The handler registered in Awake then hides every widget
 * and turns back on those whose HintType bits are set in g_type. Button clicks play a sound and
 * call the stored static callbacks, and the exit button closes the UICommonHint panel. When the
 * LeftAndCenterAndRight bit and m_autoSend are both set, Update runs a countdown from 30 on server
 * time. When it reaches zero, the dialog sends a recover-life request and closes the panel.
 */
using UnityEngine;
using System;
using SingleInstance;

/************************************************************
*	Description:	通用提示界面
************************************************************/
/// <summary>
/// 提示类型
/// </summary>
public enum HintType
{
    /// <summary>
    /// Each value is a single bit, so one HintType can combine several layout parts, and the
    /// refresh handler tests each bit on its own.
    /// </summary>
    Exit = 1,
    ExitButton = 1 << 1,
    CenterButton = 1 << 2,
    LeftAndRight = 1 << 3,
    RememberToggle = 1 << 4,
    TextBox = 1 << 5,
    LeftAndCenterAndRight = 1 << 6,
    LeftAndCenterAndRightForUIRevive = 1 << 7,
    SpriteColor = 1 << 8,
    BuffInfo = 1 << 9,
    /// <summary>
    /// The callers' names for the layouts. Text and Center are the text and centre-button bits;
    /// Normal3 and Detail the left/right-button and text bits. Every other name is the whole layout
    /// of the SetHint form it is used with: text with one centre button, or text with left and
    /// right buttons.
    /// </summary>
    Text = TextBox, Center = CenterButton, Normal3 = LeftAndRight, Detail = TextBox,
    OneBtn = TextBox | CenterButton, AlertBox = OneBtn, Btn_65310 = OneBtn, ChooseHint = OneBtn,
    CommonHint = OneBtn, HaveQuit = OneBtn, HaveUSE = OneBtn, HintText = OneBtn,
    HintType1 = OneBtn, HintType_OkAndNo = OneBtn, HintType_Two = OneBtn, Hint_27802 = OneBtn,
    NoGoldHint = OneBtn, None = OneBtn, OneButton = OneBtn, OneButtonOneLabel = OneBtn,
    OnlyTitleAndTextNoCancel = OneBtn, SignleBtn = OneBtn, Sure = OneBtn, ThreeButton = OneBtn,
    TwoBtn = TextBox | LeftAndRight, BuyItemGoGetItem = TwoBtn, Cancel = TwoBtn,
    CenterCommon = TwoBtn, CommonCentence = TwoBtn, ConfirmBox = TwoBtn, DeleteBtn = TwoBtn,
    DoubleButtonHint = TwoBtn, FlyShoseAndWalk = TwoBtn, Gold_Not_Enough = TwoBtn,
    HINTTYPE_RECHARGE = TwoBtn, HT_Det = TwoBtn, HaveBoth = TwoBtn, Hint12 = TwoBtn,
    Hint40 = TwoBtn, HintType2 = TwoBtn, HintTypeYesOrNo = TwoBtn, Item = TwoBtn,
    ItemAnnouncementWindow = TwoBtn, L40_Hint = TwoBtn, LeftAndRightBtn = TwoBtn,
    MoneyAffirm = TwoBtn, NO_HINT = TwoBtn, NeedConfirm = TwoBtn, Nohint = TwoBtn, OnlyOK = TwoBtn,
    ReplaceTelecation = TwoBtn, SandGoin = TwoBtn, Soul_Coin = TwoBtn, TYPE3 = TwoBtn,
    Token_Hint = TwoBtn, TwoButton = TwoBtn, Type_del = TwoBtn, YesOrNo = TwoBtn,
    YesOrNoWithTitle = TwoBtn,
}

/// <summary>
/// These values are used as indices into m_array, where the buttons get their normal sprite, so the
/// order here must match that array.
/// </summary>
public enum UICommonHintSprite
{ 
    ReviveRed,
    ReviveGreen,
}

public class CommonHint : MonoBehaviour
{
    #region unity窗口UI对象

    [SerializeField]
    private UIButton m_touch = null;

    [SerializeField]
    private GameObject m_exitButton = null;

    [SerializeField]
    private GameObject m_centerButtonObj = null;
    [SerializeField]
    private UIButton m_centerButton = null;
    [SerializeField]
    private UISprite m_centerSprite = null;
    [SerializeField]
    private UILabel m_centerButtonLabel = null;


    [SerializeField]
    private GameObject m_leftButtonObj = null;
    [SerializeField]
    private UIButton m_leftButton = null;
    [SerializeField]
    private UISprite m_leftSprite = null;
    [SerializeField]
    private UILabel m_leftButtonLabel = null;

    [SerializeField]
    private GameObject m_rightButtonObj = null;
    [SerializeField]
    private UIButton m_rightButton = null;
    [SerializeField]
    private UISprite m_rightSprite = null;
    [SerializeField]
    private UILabel m_rightButtonLabel = null;

    [SerializeField]
    private GameObject m_rememberToggle = null;
    [SerializeField]
    private UIToggle m_toggle = null;
    [SerializeField]
    private UILabel m_rememberToggleLabel = null;

    [SerializeField]
    private UILabel m_text = null;

    [SerializeField]
    private UILabel m_tips = null;

    /// <summary>
    /// Button sprites, indexed by UICommonHintSprite value.
    /// </summary>
    [SerializeField]
    private SpriteArray m_array = null;

    /// <summary>
    /// Buff icon. While it is pressed, ShowInfo shows m_infoBackGound with s_buffInfo; the handler
    /// is hooked up in Awake.
    /// </summary>
    [SerializeField]
    private UISprite m_itemIcon = null;
    [SerializeField]
    private UISprite m_infoBackGound = null;
    [SerializeField]
    private UILabel m_itemInfo = null;


    

    #endregion
    #region 回调事件

    /// <summary>
    /// Button and toggle callbacks stay set until the next SetHint replaces them. A click neither
    /// clears them nor closes the dialog.
    /// </summary>
    public static Action g_leftEvent;

    public static Action g_centerEvent;

    public static Action g_rightEvent;

    public static Action<bool> g_toggleEvent;

    #endregion
    #region 全局变量
    /// <summary>
    /// 提示类型
    /// </summary>
    public static HintType g_type = HintType.Exit;

    /// <summary>
    /// 左按钮名称
    /// </summary>
    public static string g_leftLabel = string.Empty;

    public static string g_centerLabel = string.Empty;

    public static string g_rightLabel = string.Empty;

    /// <summary>
    /// 开关默认状态
    /// </summary>
    public static bool g_toggle = false;

    /// <summary>
    /// 开关提示语
    /// </summary>
    public static string g_toggleLabel = string.Empty;

    /// <summary>
    /// 提示语言
    /// </summary>
    public static string g_text = string.Empty;

    /// <summary>
    /// s_buffInfo and s_buffIcon are written only by the SetHint path that also sets sprite colors.
    /// Other SetHint calls leave the last values in place.
    /// </summary>
    public static string s_buffInfo = string.Empty;

    public static string s_buffIcon = string.Empty;

    /// <summary>
    /// Per-button sprite choices, applied only when g_type has the SpriteColor bit.
    /// </summary>
    public static UICommonHintSprite g_leftSpriteColor=UICommonHintSprite.ReviveRed;

    public static UICommonHintSprite g_rightSpriteColor=UICommonHintSprite.ReviveRed;
    
    public static UICommonHintSprite g_centerSpriteColor = UICommonHintSprite.ReviveRed;

    /// <summary>
    /// Arms the revive countdown: the next refresh with the LeftAndCenterAndRight bit sets it back
    /// to false and starts the timer. While it is true, Update keeps the countdown text hidden.
    /// </summary>
    public static bool m_autoSend = false;
    #endregion
    void Awake()
    {
        // Registering in Awake lets the handler catch refreshes raised while this object exists.
        // OnDestroy removes it again, so the event keeps no handler for a destroyed object.
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.BLL_UI_HintRefresh, BLL_UI_HintRefresh);
        // Press and release on the icon show and hide the info popup through ShowInfo.
        UIEventListener.Get(m_itemIcon.gameObject).onPress += ShowInfo;
    }

    // Use this for initialization
    void Start()
    {
    }
    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.BLL_UI_HintRefresh, BLL_UI_HintRefresh);
    }
    #region 事件处理

    /// <summary>
    /// Rebuilds the dialog from the static settings. First everything is hidden and every button
    /// sprite goes back to ReviveGreen, so no visible part carries over from the last hint. Each
    /// set bit in g_type then turns its parts back on. Later branches can override earlier ones:
    /// SpriteColor runs after LeftAndCenterAndRight and replaces its red sprites.
    /// </summary>
    private void BLL_UI_HintRefresh()
    {
        AudioPlayHelper.PlaySFX(4004);
        //关闭所有
        m_exitButton.SetActive(false);
        //leftButton
        m_leftButtonObj.SetActive(false);
        m_leftButton.normalSprite = m_array[(int)UICommonHintSprite.ReviveGreen];
        m_leftSprite.MakePixelPerfect();
        //centerButton
        m_centerButtonObj.SetActive(false);
        m_centerButton.normalSprite = m_array[(int)UICommonHintSprite.ReviveGreen];
        m_centerSprite.MakePixelPerfect();
        //rightButton
        m_rightButtonObj.SetActive(false);
        m_rightButton.normalSprite = m_array[(int)UICommonHintSprite.ReviveGreen];
        m_rightSprite.MakePixelPerfect();
        //rememberToggle
        m_rememberToggle.SetActive(false);
        //textBox
        m_text.gameObject.SetActive(false);
        m_tips.gameObject.SetActive(false);
        //buffInfo
        m_itemIcon.gameObject.SetActive(false);
        m_infoBackGound.gameObject.SetActive(false);

        // Each test is (g_type & bit) == bit. For example OneBtn, which is TextBox | CenterButton
        // (32 | 4 = 36), passes the CenterButton and TextBox tests and no others.
        if (((int)g_type & (int)HintType.Exit) == (int)HintType.Exit)
        {
            //点击窗口外部任意地点关闭窗口功能
            m_touch.enabled = true;
        }
        //退出按扭
        if (((int)g_type & (int)HintType.ExitButton) == (int)HintType.ExitButton)
        {
            m_exitButton.SetActive(true);
        }

        // Shows the center button with its label; its sprite stays as reset above unless a later
        // branch changes it.
        if (((int)g_type & (int)HintType.CenterButton) == (int)HintType.CenterButton)
        {
            //标题                    
            m_centerButtonLabel.text = g_centerLabel;
            m_centerButtonObj.SetActive(true);
            
        }
       
        // One bit controls both side buttons, so they always appear together.
        if (((int)g_type & (int)HintType.LeftAndRight) == (int)HintType.LeftAndRight)
        {  
            m_leftButtonLabel.text = g_leftLabel;
            m_leftButtonObj.SetActive(true); 
            m_rightButtonLabel.text = g_rightLabel;
            m_rightButtonObj.SetActive(true);
        }

        // Switches all three buttons to the ReviveRed sprite but shows none of them; which buttons
        // are visible depends on the other bits.
        if (((int)g_type & (int)(HintType.LeftAndCenterAndRight)) == ((int)HintType.LeftAndCenterAndRight))
        {
            m_leftButton.normalSprite = m_array[(int)UICommonHintSprite.ReviveRed];
            m_leftSprite.MakePixelPerfect();
            m_centerButton.normalSprite = m_array[(int)UICommonHintSprite.ReviveRed];
            m_centerSprite.MakePixelPerfect();
            m_rightButton.normalSprite = m_array[(int)UICommonHintSprite.ReviveRed];
            m_rightSprite.MakePixelPerfect();            
            // Records the server time at which the countdown starts. Update shows 30 minus the
            // server time elapsed since then.
            if (m_autoSend)
            {
                m_autoSend = false;
                m_tips.gameObject.SetActive(true);
                m_time = Helpers.serverTime;
            }
        }
        // Shows all three buttons with their labels, where CenterButton and LeftAndRight each show
        // only part of the row.
        if (((int)g_type & (int)(HintType.LeftAndCenterAndRightForUIRevive)) == ((int)HintType.LeftAndCenterAndRightForUIRevive))
        {
            m_centerButtonLabel.text = g_centerLabel;
            m_centerButtonObj.SetActive(true);
            m_leftButtonLabel.text = g_leftLabel;
            m_leftButtonObj.SetActive(true);
            m_rightButtonLabel.text = g_rightLabel;
            m_rightButtonObj.SetActive(true);
        }
        // Applies the caller's chosen sprite to every button, whether or not that button is shown.
        if (((int)g_type & (int)(HintType.SpriteColor)) == ((int)HintType.SpriteColor))
        {
            m_leftButton.normalSprite = m_array[(int)g_leftSpriteColor];
            m_leftSprite.MakePixelPerfect();
            m_centerButton.normalSprite = m_array[(int)g_centerSpriteColor];
            m_centerSprite.MakePixelPerfect();
            m_rightButton.normalSprite = m_array[(int)g_rightSpriteColor];
            m_rightSprite.MakePixelPerfect();

            // For the revive layout, shrinks each button sprite to 90% of its size, truncated: a
            // 120 by 60 sprite becomes 108 by 54.
            if (((int)g_type & (int)(HintType.LeftAndCenterAndRightForUIRevive)) == ((int)HintType.LeftAndCenterAndRightForUIRevive))
            {
                m_leftSprite.height = (int)(m_leftSprite.height * 0.9f);
                m_leftSprite.width = (int)(m_leftSprite.width * 0.9f);
                m_centerSprite.height = (int)(m_centerSprite.height * 0.9f);
                m_centerSprite.width = (int)(m_centerSprite.width * 0.9f);
                m_rightSprite.height = (int)(m_rightSprite.height * 0.9f);
                m_rightSprite.width = (int)(m_rightSprite.width * 0.9f);
            }
        }


        // The toggle starts at g_toggle; later changes are reported through ToggleChange.
        if (((int)g_type & (int)HintType.RememberToggle) == (int)HintType.RememberToggle)
        {
            //提示语
            m_rememberToggleLabel.text = g_toggleLabel;

            //开关状态
            m_toggle.value = g_toggle;            

            m_rememberToggle.SetActive(true);
        }

        // Turns each two-character "/n" in the text into a real line break before showing it.
        if (((int)g_type & (int)HintType.TextBox) == (int)HintType.TextBox)
        {
            //提示语
            m_text.text = g_text.Replace("/n", "\n");
            
            m_text.gameObject.SetActive(true);
        }
        // The icon appears only when s_buffIcon is non-empty. Its collider, which lets it be
        // pressed, is on only when there is info text to show, and the info popup starts hidden.
        if (((int)g_type & (int)HintType.BuffInfo) == (int)HintType.BuffInfo)
        {
            if (s_buffIcon != string.Empty)
            {
                m_itemIcon.gameObject.SetActive(true);
                m_infoBackGound.gameObject.SetActive(false);
                m_itemIcon.spriteName = s_buffIcon;
                if (s_buffInfo == string.Empty)
                {
                    BoxCollider temp = m_itemIcon.GetComponent<BoxCollider>();
                    temp.enabled = false;
                }
                else
                {
                    BoxCollider temp = m_itemIcon.GetComponent<BoxCollider>();
                    temp.enabled = true;
                }
            }
        }
        
    }

    #endregion
    public void TouchExitOnClick()
    {
    }
    /// <summary>
    /// Closes the panel without calling any stored callback.
    /// </summary>
    public void ExitButtonOnClick()
    {
        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
    }

    /// <summary>
    /// Plays the click sound and calls g_leftEvent if it is set; the dialog stays open unless the
    /// callback closes it.
    /// </summary>
    public void LeftButtonOnClick()
    {
        AudioPlayHelper.PlaySFX(4014);
        if (g_leftEvent != null)
        {
            g_leftEvent();
        }
    }

    /// <summary>
    /// Same pattern as the left button, for g_centerEvent.
    /// </summary>
    public void CenterButtonOnClick()
    {
        AudioPlayHelper.PlaySFX(4014);
        if (g_centerEvent != null)
        {
            g_centerEvent();
        }
    }

    /// <summary>
    /// Same pattern as the left button, for g_rightEvent.
    /// </summary>
    public void RightButtonOnClick()
    {
        AudioPlayHelper.PlaySFX(4014);
        if (g_rightEvent != null)
        {
            g_rightEvent();
        }
    }

    /// <summary>
    /// Passes the toggle's new value to g_toggleEvent.
    /// </summary>
    public void ToggleChange()
    {
        AudioPlayHelper.PlaySFX(4014);
        if (g_toggleEvent != null)
        {
            g_toggleEvent(m_toggle.value);
        }
    }
    /// <summary>
    /// Shows the popup with s_buffInfo while the icon is held and hides it on release.
    /// </summary>
    public void ShowInfo(GameObject go, bool isPressed)
    {
        if (isPressed)
        {
            m_infoBackGound.gameObject.SetActive(true);
            m_itemInfo.text = s_buffInfo;
        }
        else
        {
            m_infoBackGound.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Server time at which the revive countdown started.
    /// </summary>
    private long m_time = 0;
    void Update()
    {
        if (m_autoSend)
        {
            m_tips.gameObject.SetActive(false);
        }
        if (m_tips.gameObject.activeSelf)
        {
            // The remaining value is 30 minus the time since the start, floored at zero. Started
            // at 1000 and now 1012, it shows 18; at 1030 or later it is 0 and Resurgence runs.
            long temp = 30 - (Helpers.serverTime - m_time);
            temp = temp <= 0 ? 0 : temp;
            // Language entry 901120 is used as a format string that takes the remaining count.
            m_tips.text = string.Format(Helpers.Language(901120),temp);
            if (temp==0)
            {
                Resurgence();
            }        
        }
    }
    /// <summary>
    /// Requests revival with recover_type 4, then closes the dialog.
    /// </summary>
    private void Resurgence()
    {
        ProtoNetWorkMessage.c2gs_recover_life _dataMessage = new ProtoNetWorkMessage.c2gs_recover_life();
        _dataMessage.recover_type = 4;
        SingleInstance<MapServer>.instance.Send(_dataMessage, ProtoNetWorkMessage.GameCode.cmd_c2gs_recover_life); 
        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
    }
}
