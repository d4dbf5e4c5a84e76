/*
 * Drives a collapsible tip panel built on TipsManager's current DefInfo. Start fills the localized
 * labels, hides the panel, subscribes Refrush to the FucReminds UI event and asks TipsManager to
 * refresh DefInfo; OnDestroy removes that subscription. Refrush sets the button icon and prefix
 * text and refreshes the panel contents while it is visible. SwichtOpenClose alternates between
 * opening and closing, playing the scale tween each time.
 */
using UnityEngine;

public class TipsBounced : MonoBehaviour
{

    [SerializeField]
    private TweenScale m_tween;
    [SerializeField]
    private UISprite m_btIcon;
    [SerializeField]
    private GameObject m_uIPanel;
    [SerializeField]
    private UILabel m_preStr;
    [SerializeField]
    private UIButton m_bt;
    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private UILabel m_conditionTxt;
    [SerializeField]
    private UILabel m_des;
    [SerializeField]
    private UILabel m_title;
    [SerializeField]
    private UILabel m_btnText;



    /// <summary>
    /// Starts true, so the first SwichtOpenClose call takes the showing branch; the flag flips
    /// after every call.
    /// </summary>
    private bool isOpen = true;

    void Start()
    {

        m_preStr.text = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(952613);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.FucReminds,Refrush);
        m_uIPanel.SetActive(false);
        SingleInstance.SingleInstance<TipsManager>.instance.RefrushDef();
        m_title.text = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(10416);
        m_btnText.text = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(70001);
    }


    void OnDestroy()
    {
        // Removes the same handler that Start registered.
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.FucReminds, Refrush);
    }



    public void SwichtOpenClose()
    {
        if (isOpen==false)
        {
            m_tween.enabled = true;
            m_tween.Toggle();
            // Deactivation waits until the reverse tween finishes, so the panel stays visible
            // while it shrinks.
            m_tween.SetOnFinished(() => {
                m_uIPanel.SetActive(false);
                
            });
             
        }else
        {
            m_uIPanel .SetActive(true);
            // Contents are filled before the tween starts, so the panel appears with current data.
            SetInfo();
            m_tween.enabled = true;
            // Clears the callback left by a previous close; otherwise the panel would be hidden
            // again when this opening tween finishes.
            m_tween.onFinished.Clear();
            m_tween.Toggle();
        }
        isOpen = !isOpen;
    }

    void  SetInfo()
    {
        // Without a DefInfo, the panel keeps whatever it showed before.
        if (SingleInstance.SingleInstance<TipsManager>.instance.DefInfo == null)
        {
            return;
        }
        TextureManager.instance.ChangeSpriteByName(m_icon, SingleInstance.SingleInstance<TipsManager>.instance.DefInfo.m_icon);
        m_des.text = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(SingleInstance.SingleInstance<TipsManager>.instance.DefInfo.m_str);
        m_conditionTxt.text = SingleInstance.SingleInstance<TipsManager>.instance.str_cond;

    }


    void Refrush()
    {
        if (SingleInstance.SingleInstance<TipsManager>.instance.DefInfo == null)
        {
            return;
        }
        TextureManager.instance.ChangeSpriteByName(m_btIcon, SingleInstance.SingleInstance<TipsManager>.instance.DefInfo.m_icon);
        m_bt.normalSprite = SingleInstance.SingleInstance<TipsManager>.instance.DefInfo.m_icon;
        // The button icon and the prefix label are both shown only while isOpenPre is true.
        m_btIcon.gameObject.SetActive(SingleInstance.SingleInstance<TipsManager>.instance.isOpenPre);
        m_preStr.gameObject.SetActive(SingleInstance.SingleInstance<TipsManager>.instance.isOpenPre);
        // A hidden panel is left alone, because SetInfo runs again when it is next opened.
        if (m_uIPanel.activeSelf)
        {
            SetInfo();
        }
    }


}
