/*
 * Shows a code-redemption activity and sends the typed code to the map server. Init fills the time
 * and detail labels and picks the input placeholder by activity type. ButtonOnClick sends a
 * c2gs_cdk_code request only when the input is exactly 16 characters long, shows a message
 * otherwise, and clears the input in both cases.
 */
using UnityEngine;

public class CDKeyActivityPanel : ActivityPanelBase
{
    #region Init
    #region Const
    #endregion

    #region Serializable
    #region UILabel
    /// <summary>
    /// 详情
    /// </summary>
    [SerializeField]
    private UILabel m_details;

    /// <summary>
    /// 输入框的输入内容
    /// </summary>
    [SerializeField]
    private UILabel m_inputText;

    /// <summary>
    /// 兑换
    /// </summary>
    [SerializeField]
    private UILabel m_exchange;

    #endregion
    [SerializeField]
    private UIInput m_input;


    #endregion

    #region Enum
    #endregion

    #region Private && Protected
    /// <summary>
    /// Assigned from `data as CDKeyActivityData`, so it stays null when Init gets any other data
    /// type; activityId then reports 0.
    /// </summary>
    private RewardActivityDataBase m_data;
    #endregion

    #region Public
    #endregion

    public override int activityId
    {
        get
        {
            return m_data == null ? 0 : m_data.id;
        }
    }
    #endregion

    #region Function
    #region Private
    #endregion

    #region Protected
    protected override void Start()
    {
        base.Start();
        // Lets the NGUI label parse markup in the text it shows.
        m_inputText.supportEncoding = true;
        m_exchange.text = Helpers.Language(400029);
    }
    #endregion

    #region Public 
    public override void Init(ActivityDataBase data)
    {
        base.Init(data);
        m_data = data as CDKeyActivityData;
        if (m_data != null)
        {
            m_activityTimeContent.text = m_data.activityTime;
            m_details.text = m_data.details;
            // Only CDKey and CDKeyPay set a placeholder; any other type keeps the previous
            // defaultText.
            switch ((Activity_Type)m_data.type)
            {
                case Activity_Type.CDKey:
                    m_input.defaultText = Helpers.Language(400030);
                    break;
                case Activity_Type.CDKeyPay:
                    m_input.defaultText = Helpers.Language(80000091);
                    break;
            }
            
        }
    }
    #endregion

    #region System
   
    #endregion

    #region State
    #endregion
    #region Button
    public void ButtonOnClick()
    {
        // The length must be exactly 16, with no trimming, so a 15- or 17-character entry gets the
        // error message.
        if (m_input.value.Length == 16)
        {
            ProtoNetWorkMessage.c2gs_cdk_code msg = new ProtoNetWorkMessage.c2gs_cdk_code();
            msg.id = m_input.value;
            // The activity type maps to msg.type 0 or 1; any other type leaves msg.type at its
            // default.
            switch ((Activity_Type)m_data.type)
            {
                case Activity_Type.CDKey:
                    msg.type = 0;
                    break;
                case Activity_Type.CDKeyPay:
                    msg.type = 1;
                    break;
            }
            SingleInstance.SingleInstance<MapServer>.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_cdk_code);
        }
        else
        {
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(901068));
        }
        // The input is cleared on both branches, so a rejected code has to be typed again.
        m_input.value = string.Empty;
    }
    #endregion
    #endregion
}
