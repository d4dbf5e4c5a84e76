/*
 * Drives the monthly sign-in panel from the SIDM singleton. UISignIn raises SignIn_Init once its
 * resources load and on each Show. Init then binds each day slot and streak slot to SIDM's entries
 * and picks either the button or the signed mark for today. A click sends c2gs_get_sign_in_award
 * with today's order and disables the button. The SignIn_Result event either updates the view or
 * re-enables the button, and SerialSignIn_Result relights the matching streak slot.
 */
using UnityEngine;

public class SignIn : MonoBehaviour
{
    [SerializeField]
    private UIButton m_button;                      //按钮
    [SerializeField]
    private UILabel m_monthSignInLabel;             //本月签到
    [SerializeField]
    private UILabel m_monthSignInDayLabel;          //本月已签
    [SerializeField]
    private UILabel m_day;                          //天
    [SerializeField]
    private UILabel m_signInLabel;                  //已签到
    /// <summary>
    /// Slot i shows day i + 1, and GetCurrentSignInItem relies on this order.
    /// </summary>
    [SerializeField]
    private SignInItem[] m_items;                   //签到
    [SerializeField]
    private SerialSignInItem[] m_serialSignIns;     //连续签到
    [SerializeField]
    private GameObject m_state;                     //状态

    void Awake()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.SignIn_Init, Init);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<bool>(UIEventEnum.SignIn_Result, SignInResult);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.SerialSignIn_Result, SerialSignInSuccess);
    }

    void Start()
    {
        m_monthSignInLabel.text = Helpers.Language(70126);
        m_monthSignInDayLabel.text = Helpers.Language(70128);
        m_signInLabel.text = Helpers.Language(70130);
    }

    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.SignIn_Init, Init);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<bool>(UIEventEnum.SignIn_Result, SignInResult);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.SerialSignIn_Result, SerialSignInSuccess);
    }

    /*************************************************
	Function: Init
	Description: 初始化
	Return: 
	*************************************************/
    private void Init()
    {
        SIID siid = null;

        // Day slots use 1-based orders and streak slots use 0-based list indices. Slots beyond
        // what SIDM holds get null and keep their old look.
        for (int i = 0; i < m_items.Length; i++)
        {
            siid = SingleInstance.SingleInstance<SIDM>.instance.Get(i + 1);
            m_items[i].Init(siid);
        }

        SSID ssid = null;

        for (int i = 0; i < m_serialSignIns.Length; i++)
        {
            ssid = SingleInstance.SingleInstance<SIDM>.instance.GetSerial(i);
            m_serialSignIns[i].Init(ssid);
        }

        // Text 70127 takes the signed count and the fixed total of 28; for example, 5 signed days
        // fills in 5 and 28.
        m_day.text = string.Format(Helpers.Language(70127), SingleInstance.SingleInstance<SIDM>.instance.SignInDay(),28);

        SignInItem currentSignInItem = GetCurrentSignInItem();

        // Only CanSignIn and YetSignIn change the controls; a NotCanSignIn day, or an order
        // outside the slots, leaves the button and mark as they were.
        if (currentSignInItem != null)
        {
            if (currentSignInItem.data.state == SignInState_Type.CanSignIn)
            {
                m_button.isEnabled = true;
                m_button.gameObject.SetActive(true);
                m_state.SetActive(false);
            }
            else if (currentSignInItem.data.state == SignInState_Type.YetSignIn)
            {
                m_button.isEnabled = false;
                m_button.gameObject.SetActive(false);
                m_state.SetActive(true);
            }
        }
    }

    /*************************************************
	Function: SignInOnClick
	Description: 签到按钮
	Return: 
	*************************************************/
    public void SignInOnClick()
    {
        SIID siid = SingleInstance.SingleInstance<SIDM>.instance.GetCurrentSIID();

        // Sends the request only when today is claimable and Helpers.BagIsFull returns false for
        // the day's reward.
        if (siid != null && siid.state == SignInState_Type.CanSignIn&& !Helpers.BagIsFull(siid.prop, true)/*包裹空间不足*/)
        {
            ProtoNetWorkMessage.c2gs_get_sign_in_award data = new ProtoNetWorkMessage.c2gs_get_sign_in_award();
            data.order = SingleInstance.SingleInstance<SIDM>.instance.order;
            SingleInstance.SingleInstance<MapServer>.instance.Send(data, ProtoNetWorkMessage.GameCode.cmd_c2gs_get_sign_in_award);

            // Stays disabled until SignInResult arrives, so repeated clicks send no duplicate
            // requests while waiting.
            m_button.isEnabled = false;                                            // 设置按钮不可点击
        }
    }

    /*************************************************
	Function: SignInResult
	Description: 签到结果
	Return: 
	*************************************************/
    private void SignInResult(bool isSuccess)
    {
        // On failure only the button comes back. On success the slot mark, count and controls
        // change, but SIDM state is not touched here.
        if (isSuccess)
        {
            SignInItem currentSignInItem = GetCurrentSignInItem();

            if (currentSignInItem != null)
            {
                currentSignInItem.SignInSuccess();
            }

            // The count comes from SIDM, so it includes today only if SIDM has already marked the
            // day YetSignIn.
            m_day.text = string.Format(Helpers.Language(70127), SingleInstance.SingleInstance<SIDM>.instance.SignInDay(), 28);
            m_button.gameObject.SetActive(false);
            m_state.SetActive(true);
        }
        else
        {
            m_button.isEnabled = true;
        }
    }

    /*************************************************
	Function: SerialSignInSuccess
	Description: 连续签到成功
	Return: 
	*************************************************/
    private void SerialSignInSuccess(int serialDays)
    {
        // Relights only the first slot whose SSID has the given streak day count; with no match,
        // nothing happens.
        for (int i = 0; i < m_serialSignIns.Length; i++)
        {
            if (m_serialSignIns[i].data.serialDays == serialDays)
            {
                m_serialSignIns[i].SerialSignInSuccess();
                break;
            }
        }
    }

    /*************************************************
	Function: ExitOnClick
	Description: 退出按钮
	Return: 
	*************************************************/
    public void ExitOnClick()
    {
        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UISignIn>(PanelShowStyle.CenterScaleBigNomal);
    }

    /*************************************************
	Function: GetCurrentSignInItem
	Description: 获取当前签到组件
	Return: 
	*************************************************/
    private SignInItem GetCurrentSignInItem()
    {
        int order = SingleInstance.SingleInstance<SIDM>.instance.order;

        // Order 5 maps to m_items[4]; order 0, or one past the slot count, gives null, which
        // callers skip.
        if (order >= 1 && order <= m_items.Length)
        {
            return m_items[order - 1];
        }

        return null;
    }
}
