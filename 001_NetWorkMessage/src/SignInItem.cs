/*
 * Draws one day of the monthly sign-in grid from an SIID: the reward icon, count and quality
 * frame, a signed mark, and a VIP badge for days with a double reward. Clicking opens an item tip
 * for the reward.
 */
using UnityEngine;

public class SignInItem : MonoBehaviour
{
    [SerializeField]
    private UISprite m_icon;                        //图标
    [SerializeField]
    private UILabel m_number;                       //数量
    [SerializeField]
    private UISprite m_quality;                     //品质
    [SerializeField]
    private GameObject m_sign;                      //签到标志
    [SerializeField]
    private GameObject m_vip;                       //VIP
    [SerializeField]
    private UILabel m_vipLabel;                     // VIP标签


    private SIID m_data;

    /// <summary>
    /// 数据
    /// </summary>
    public SIID data { get { return m_data; } }

    /*************************************************
	Function: Init
	Description: 初始化
	Return: 
	*************************************************/
    public void Init(SIID data)
    {
        m_data = data;

        if (m_data != null)
        {
            // A day without a parsed reward shows an empty icon and count, and the quality icon
            // for 0.
            m_icon.spriteName = m_data.prop == null ? string.Empty : m_data.prop.def.m_bagicon;
            m_icon.MakePixelPerfect();
            m_number.text = m_data.prop == null ? string.Empty : m_data.prop.number.ToString();
            m_quality.spriteName = SingleInstance.SingleInstance<Helpers>.instance.GetQualityIconName(m_data.prop == null ? 0 : m_data.prop.def.m_quality);
            m_sign.SetActive(m_data.state == SignInState_Type.YetSignIn);

            // Players below VIP level 1 never see the badge; returning here skips the
            // double-reward check.
            if (SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.VipLevel < 1)
            {
                m_vip.SetActive(false);
                return;
            }

            // With a VIP level, the badge shows text 70132 filled with m_vip_double, for example
            // 2, when that value is above 0.
            if (m_data.data != null && m_data.data.m_vip_double > 0)
            {
                m_vipLabel.text = string.Format(Helpers.Language(70132), m_data.data.m_vip_double);
                m_vip.SetActive(true);
            }
            else
            {
                m_vip.SetActive(false);
            }
        }
    }

    /*************************************************
	Function: ButtonOnClick
	Description: 按钮监听
	Return: 
	*************************************************/
    public void ButtonOnClick()
    {
        if (m_data.prop != null)
        {
            // Builds a fresh Item from the reward definition's id for the tip window instead of
            // passing the PropData.
            Item item = new Item(m_data.prop.def.m_id);

            SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, item, false);
        }
    }

    /*************************************************
	Function: SignInSuccess
	Description: 签到成功
	Return: 
	*************************************************/
    public void SignInSuccess()
    {
        // Only shows the mark; the SIID state is left as SIDM set it.
        m_sign.SetActive(true);
    }
}
