/*
 * Draws one streak-reward slot of the sign-in panel from an SSID and opens an item tip when
 * clicked. Init copies sprite names from template sprites (m_gray/m_light, m_tipGray/m_tipLight,
 * m_nextGray/m_nextLight), so the slot looks dim for NotCanSignIn and lit for YetSignIn, with
 * matching label text and colour. SerialSignInSuccess redraws from the same SSID, so SIDM must
 * have set that SSID to YetSignIn first.
 */
using UnityEngine;

public class SerialSignInItem : MonoBehaviour
{
    [SerializeField]
    private UISprite m_background;                  //背景
    [SerializeField]
    private UISprite m_icon;                        //图标
    [SerializeField]
    private UISprite m_left;                        //左框
    [SerializeField]
    private UISprite m_up;                          //上框
    [SerializeField]
    private UISprite m_right;                       //右框
    [SerializeField]
    private UISprite m_next;                        //下个签到按钮
    [SerializeField]
    private UILabel m_sign;                         //签到次数
    [SerializeField]
    private UILabel m_number;                       //数量

    [SerializeField]
    private UISprite m_open;                        //开启
    [SerializeField]
    private UISprite m_close;                       //关闭

    /// <summary>
    /// Template sprites: only their spriteName values are read, as the source of the gray and lit
    /// looks.
    /// </summary>
    [SerializeField]
    private UISprite m_gray;                        //背景灰图
    [SerializeField]
    private UISprite m_light;                       //背景明图
    [SerializeField]
    private UISprite m_nextGray;                    //下个签到按钮灰图
    [SerializeField]
    private UISprite m_nextLight;                   //下个签到按钮明图
    [SerializeField]
    private UISprite m_tipGray;                     //提示灰图
    [SerializeField]
    private UISprite m_tipLight;                   //提示明图
    /// <summary>
    /// m_normal colours the day-count label for unclaimed rewards, and m_receive colours the
    /// claimed label.
    /// </summary>
    [SerializeField]
    private Color m_normal;                         //签到字体
    [SerializeField]
    private Color m_receive;                        //领取字体

    private SSID m_data;

    /// <summary>
    /// 数据
    /// </summary>
    public SSID data { get { return m_data; } }

    /*************************************************
	Function: Init
	Description: 初始化
	Return: 
	*************************************************/
    public void Init(SSID data)
    {
        m_data = data;

        // A null SSID, as from an out-of-range GetSerial, leaves the slot as it was. Any state
        // other than NotCanSignIn or YetSignIn, such as CanSignIn, also changes nothing.
        if (m_data != null)
        {
            if (m_data.state == SignInState_Type.NotCanSignIn)
            {
                m_background.spriteName = m_gray.spriteName;
                m_icon.spriteName = m_data.def.m_bagicon;

                // m_left, m_right and m_next may be unassigned on some slots, so they are
                // null-checked; m_up, m_icon and the labels must be set.
                if (m_left != null)
                {
                    m_left.spriteName = m_tipGray.spriteName;
                }

                m_up.spriteName = m_tipGray.spriteName;

                if (m_right != null)
                {
                    m_right.spriteName = m_tipGray.spriteName;
                }

                if (m_next != null)
                {
                    m_next.spriteName = m_nextGray.spriteName;
                }

                // Text 70129 is a format string filled with the streak day count; for example, the
                // entry with serialDays 7 gets 7 inserted.
                m_sign.text = string.Format( Helpers.Language(70129), m_data.serialDays);
                m_sign.color = m_normal;
                m_number.text = data.number.ToString();
            }
            else if (m_data.state == SignInState_Type.YetSignIn)
            {
                m_background.spriteName = m_light.spriteName;
                m_icon.spriteName = m_data.def.m_bagicon;

                if (m_left != null)
                {
                    m_left.spriteName = m_tipLight.spriteName;
                }

                m_up.spriteName = m_tipLight.spriteName;

                if (m_right != null)
                {
                    m_right.spriteName = m_tipLight.spriteName;
                }

                if (m_next != null)
                {
                    m_next.spriteName = m_nextLight.spriteName;
                }

                m_sign.text = Helpers.Language(70131);
                m_sign.color = m_receive;
                m_number.text = data.number.ToString();
            }
        }
        
    }

    /*************************************************
	Function: ButtonOnClick
	Description: SerialSignInItem 按钮监听
	Return: 
	*************************************************/
    public void ButtonOnClick()
    {
        if (m_data != null)
        {
            // Passes the SSID's prop to the tip window; nothing opens until Init has been given a
            // non-null SSID.
            SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, m_data.prop, false);
        }
    }

    /*************************************************
	Function: SerialSignInSuccess
	Description: 连续签到成功
	Return: 
	*************************************************/
    public void SerialSignInSuccess()
    {
        // Redraws with the stored SSID; a null one does nothing.
        Init(m_data);
    }
}
