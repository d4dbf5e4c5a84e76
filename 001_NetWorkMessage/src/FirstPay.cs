/*
 * Drives the first-recharge reward panel. It listens on the UI event manager for an init event and
 * a button-state event, and both handlers re-read the shared prize data from the VIPHelper
 * singleton into m_firstpayData before drawing. InitPanel fills the titles, price and gold labels,
 * the career effect and the reward slots, then hands off to RefreshBtn. RefreshBtn sets the action
 * button from the prize state, or closes the panel when there is no data. ButtonOnClick branches
 * on that same cached state to either open recharge or send a claim request, and ExitOnClick
 * closes the panel and may trigger the dead character's Send.
 */
using System.Collections.Generic;
using CommonEnum;
using ProtoNetWorkMessage;
using SingleInstance;
using UnityEngine;

public class FirstPay : MonoBehaviour
{
    [SerializeField] private UISprite m_title;
    [SerializeField] private GameObject m_title1;
    [SerializeField] private GameObject m_title2;
    [SerializeField] private UIGrid m_grid;
    [SerializeField] private List<Prop> m_prop;
    [SerializeField] private UIButton m_btn;
    [SerializeField] private UILabel m_btnText;
    [SerializeField] private GameObject m_rewards;
    [SerializeField] private GameObject m_wEff;
    [SerializeField] private GameObject m_tEff;
    [SerializeField] private GameObject m_mEff;
    [SerializeField] private UILabel m_costMoney;
    [SerializeField] private UILabel m_getGold;
    [SerializeField] private UILabel m_Def;

    private const string FIRST_TITLE = "icon_shouchongzi";
    private const string SECOND_TITLE = "icon_chichongzi";

    /// <summary>
    /// Snapshot of VIPHelper's first-pay data, refreshed by both event handlers; button clicks act
    /// on whatever InitPanel or RefreshBtn last read.
    /// </summary>
    private FirstPayData m_firstpayData;
    /// <summary>
    /// Both refresh handlers stay subscribed for the component's lifetime, and OnDestroy removes
    /// the same pair so the manager does not keep calling into a destroyed panel.
    /// </summary>
    private void Awake()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.FirstPayInit, InitPanel);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.FirstPayBtnState, RefreshBtn);
    }

    void OnDestroy()
    { //删除事件
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.FirstPayInit, InitPanel);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.FirstPayBtnState, RefreshBtn);
    }

    //刷新UI
    private void InitPanel()
    {
        // The compare-then-assign always leaves the field equal to the current VIPHelper value,
        // null included.
        if (m_firstpayData != SingleInstance.SingleInstance<VIPHelper>.instance.FirstpayPrizeData)
        {
            m_firstpayData = SingleInstance.SingleInstance<VIPHelper>.instance.FirstpayPrizeData;
        }
        if (m_firstpayData != null && m_firstpayData.def != null)
        {
            // Only id 1 gets the first title object, text 902115 and FIRST_TITLE; any other id,
            // for example 2, gets the second object, text 902116 and SECOND_TITLE.
            m_title1.SetActive(m_firstpayData.id == 1 ? true : false);
            if (m_firstpayData.id == 1)
            {
                string sou = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(902115);
                // The localized text carries line breaks as the two characters "/n", which are
                // turned into real newlines here.
                m_Def.text = sou.Replace("/n", "\n");
            }
            else
            {
                string sou = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(902116);
                m_Def.text = sou.Replace("/n", "\n");
            }
            m_title2.SetActive(m_firstpayData.id == 1 ? false : true);
            if (m_firstpayData.id == 1)
            {
                m_title.spriteName = FIRST_TITLE;
            }
            else
            {
                m_title.spriteName = SECOND_TITLE;
            }
            m_costMoney.text = string.Format(Helpers.Language(902112), m_firstpayData.def.m_price);
            m_getGold.text = string.Format(Helpers.Language(902113), m_firstpayData.def.m_yb_string);

            // The rewards and all three career effects are hidden first, so only the effect
            // matching the player's career ends up on; a career outside the three cases shows
            // none.
            m_rewards.SetActive(false);
            m_wEff.SetActive(false);
            m_tEff.SetActive(false);
            m_mEff.SetActive(false);
            switch ((Career_Type)Helpers.playerData.m_info.m_career)
            {
                case Career_Type.Warrior:
                    m_wEff.SetActive(true);
                    break;
                case Career_Type.Taoist:
                    m_tEff.SetActive(true);
                    break;
                case Career_Type.Master:
                    m_mEff.SetActive(true);
                    break;
            }
            // Helpers.Constitute is given the prop count before filling; any slot past that count
            // is reset rather than left showing an older reward.
            Helpers.Constitute(ref m_prop, m_firstpayData.props.Count);
            for (int i = 0; i < m_prop.Count; i++)
            {
                if (i < m_firstpayData.props.Count)
                {
                    m_prop[i].Set(m_firstpayData.props[i]);
                }
                else
                {
                    m_prop[i].Reset();
                }
            }
            // The grid is repositioned before m_rewards is shown again, so the reward row appears
            // already laid out.
            m_grid.Reposition();
            m_rewards.SetActive(true);
        }
        // Runs even when data is missing, in which case RefreshBtn closes the panel.
        RefreshBtn();
    }

    private void RefreshBtn()
    {
        if (m_firstpayData != SingleInstance.SingleInstance<VIPHelper>.instance.FirstpayPrizeData)
        {
            m_firstpayData = SingleInstance.SingleInstance<VIPHelper>.instance.FirstpayPrizeData;
        }
        if (m_firstpayData != null && m_firstpayData.def != null)
        {
            // Enabled by default; only Yet disables it, and an unlisted state keeps whatever label
            // text was there before.
            m_btn.isEnabled = true;
            switch (m_firstpayData.prizeState)
            {
                case FistPayPrizeState_Type.Cant:
                    m_btnText.text = Helpers.Language(70339);
                    break;
                case FistPayPrizeState_Type.Can:
                    m_btnText.text = Helpers.Language(80034);
                    break;
                case FistPayPrizeState_Type.Yet:
                    m_btnText.text = Helpers.Language(70131);
                    m_btn.isEnabled = false;
                    break;
                default:
                    break;
            }
        }
        else
        {
            // With no data or no def there is nothing to show, so the panel is closed instead.
            ExitOnClick();
        }

    }
    #region button 回调

    public void ButtonOnClick()
    {
        if (m_firstpayData != null)
        {
            switch (m_firstpayData.prizeState)
            {
                // Not yet eligible: the click closes this panel and every other UI, then opens
                // recharge, passing this panel's type name.
                case FistPayPrizeState_Type.Cant:
                    ExitOnClick();
                    SingleInstance.SingleInstance<UIManager>.instance.CloseAllUI();
                    SingleInstance.SingleInstance<Helpers>.instance.OpenRecharge(typeof(UIFirstPay).ToString());
                    break;
                case FistPayPrizeState_Type.Can:
                    // The claim is sent only when Helpers.BagIsFull reports room for the reward
                    // props; the request carries the prize id, and RefreshBtn then redraws from
                    // VIPHelper's data as it stands right after sending.
                    if (!Helpers.BagIsFull(m_firstpayData.props, true))
                    {
                        c2gs_get_first_pay_award pb = new c2gs_get_first_pay_award();
                        pb.id = m_firstpayData.id;
                        SingleInstance.SingleInstance<MapServer>.instance.Send(pb, GameCode.cmd_c2gs_get_first_pay_award);
                        RefreshBtn();
                    }
                    break;
                // Yet and any other state do nothing here; RefreshBtn already disables the button
                // for Yet.
                default:
                    break;
            }
        }
    }
    public void ExitOnClick()
    {
        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIFirstPay>(PanelShowStyle.Nomal);
        var currentState = SingleInstance.MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_fsmMachine.GetState();
        // If the main character's state machine is in the dead state when the panel closes,
        // b_openfirstpay is cleared before that state's Send is called.
        if (currentState.KindOf(CharacterStateType.DEAD_STATE))
        {
            var state = currentState as MainCharacterDeadState;
            SingleInstance.SingleInstance<Helpers>.instance.b_openfirstpay = false;
            state.Send();          //请求复活
        }
    }

    #endregion
}
