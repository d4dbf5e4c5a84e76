/*
 * Switches the settings window between four tabs: base settings, auto drink, push and hang up.
 * Clicking a tab sprite and receiving the TopBtn_Ref broadcast both call ChangeBtnStatus. That
 * method hides every panel and unselects every label first, then styles the chosen tab and shows
 * its panel. The broadcast listener is added in Awake and removed in OnDestroy.
 */
using UnityEngine;

public class TopBtn : MonoBehaviour
{
    /// <summary>
    /// Sprite name for unselected tabs; String_2 is used for the selected tab.
    /// </summary>
    private const string String_1 = "1button_mingcheng2";
    private const string String_2 = "1button_mingcheng1";

    [SerializeField]
    private UILabel m_baseBtnValue;

    [SerializeField]
    private UILabel m_autoBtnValue;

    [SerializeField]
    private UILabel m_pushBtnValue;

    [SerializeField]
    private UILabel m_hangUpValue;

    [SerializeField]
    private UISprite m_baseBtnSprite;

    [SerializeField]
    private UISprite m_autoBtnSprite;

    [SerializeField]
    private UISprite m_pushBtnSprite;

    [SerializeField]
    private UISprite m_hangUpSprite;

    [SerializeField]
    private BaseSettingPanel m_basePanel;

    [SerializeField]
    private AutoDrinkPanel m_autoPanel;

    [SerializeField]
    private PushSettingPanel m_pushPanel;

    [SerializeField]
    private HangUpSettingPanel m_hangUpPanel;

    /// <summary>
    /// Shown only with the base settings tab; every other tab leaves it hidden.
    /// </summary>
    [SerializeField]
    private GameObject m_bottomPanel;

    /// <summary>
    /// Byte RGB values are divided by 255 because Unity Color channels run from 0 to 1; for
    /// example, 238/255 gives about 0.933.
    /// </summary>
    UnityEngine.Color Color_choose = new UnityEngine.Color(238 / 255.0f, 201 / 255.0f, 102 / 255.0f);
    UnityEngine.Color Color_normol = new UnityEngine.Color(226 / 255.0f, 226 / 255.0f, 226 / 255.0f);

    void Awake()
    {
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.AddEvent<SettingBtnType>(SettingBroadcast.TopBtn_Ref, ChangeBtnStatus);
        // Each click handler ignores the clicked object and passes its own fixed tab type.
        UIEventListener.Get(m_baseBtnSprite.gameObject).onClick = go => ChangeBtnStatus(SettingBtnType.BaseSetting);
        UIEventListener.Get(m_autoBtnSprite.gameObject).onClick = go => ChangeBtnStatus(SettingBtnType.AutoDrink);
        UIEventListener.Get(m_pushBtnSprite.gameObject).onClick = go => ChangeBtnStatus(SettingBtnType.PushSetting);
        UIEventListener.Get(m_hangUpSprite.gameObject).onClick = go => ChangeBtnStatus(SettingBtnType.HangUp);
    }

    /// <summary>
    /// Removes the same handler Awake added, so later TopBtn_Ref broadcasts no longer reach this
    /// object.
    /// </summary>
    void OnDestroy()
    {
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.RemoveEvent<SettingBtnType>(SettingBroadcast.TopBtn_Ref, ChangeBtnStatus);
    }

    /// <summary>
    /// Resetting everything first means each case only has to turn its own tab on. A type not
    /// listed leaves all panels hidden and the sprites unchanged.
    /// </summary>
    public void ChangeBtnStatus(SettingBtnType type)
    {
        m_basePanel.OnShow(false);
        m_autoPanel.OnShow(false);
        m_pushPanel.OnShow(false);
        m_hangUpPanel.OnShow(false);
        m_bottomPanel.gameObject.SetActive(false);

        SingleInstance.SingleInstance<Helpers>.instance.SetLableAttribute(m_baseBtnValue, LabelStyle.TopTabUnSelect, 0);
        SingleInstance.SingleInstance<Helpers>.instance.SetLableAttribute(m_autoBtnValue, LabelStyle.TopTabUnSelect, 0);
        SingleInstance.SingleInstance<Helpers>.instance.SetLableAttribute(m_pushBtnValue, LabelStyle.TopTabUnSelect, 0);
        SingleInstance.SingleInstance<Helpers>.instance.SetLableAttribute(m_hangUpValue, LabelStyle.TopTabUnSelect, 0);

        // Every case sets all four sprite names, so the previous selection's sprite is always
        // overwritten.
        switch (type)
        {
            case SettingBtnType.BaseSetting:
                m_baseBtnSprite.spriteName = String_2;
                SingleInstance.SingleInstance<Helpers>.instance.SetLableAttribute(m_baseBtnValue, LabelStyle.TopTabSelect, 0);
                m_autoBtnSprite.spriteName = String_1;
                m_pushBtnSprite.spriteName = String_1;
                m_hangUpSprite.spriteName = String_1;
                m_basePanel.OnShow(true);
                m_bottomPanel.gameObject.SetActive(true);
                break;
            case SettingBtnType.AutoDrink:
                m_baseBtnSprite.spriteName = String_1;
                m_autoBtnSprite.spriteName = String_2;
                SingleInstance.SingleInstance<Helpers>.instance.SetLableAttribute(m_autoBtnValue, LabelStyle.TopTabSelect, 0);
                m_pushBtnSprite.spriteName = String_1;
                m_hangUpSprite.spriteName = String_1;
                m_autoPanel.OnShow(true);
                break;
            case SettingBtnType.PushSetting:
                m_baseBtnSprite.spriteName = String_1;
                m_autoBtnSprite.spriteName = String_1;
                m_pushBtnSprite.spriteName = String_2;
                SingleInstance.SingleInstance<Helpers>.instance.SetLableAttribute(m_pushBtnValue, LabelStyle.TopTabSelect, 0);
                m_hangUpSprite.spriteName = String_1;
                m_pushPanel.OnShow(true);
                break;
            case SettingBtnType.HangUp:
                m_baseBtnSprite.spriteName = String_1;
                m_autoBtnSprite.spriteName = String_1;
                m_pushBtnSprite.spriteName = String_1;
                m_hangUpSprite.spriteName = String_2;
                SingleInstance.SingleInstance<Helpers>.instance.SetLableAttribute(m_hangUpValue, LabelStyle.TopTabSelect, 0);
                m_hangUpPanel.OnShow(true);
                break;
        }

        // Resizes each sprite to the native size of the sprite just assigned to it.
        m_baseBtnSprite.MakePixelPerfect();
        m_autoBtnSprite.MakePixelPerfect();
        m_pushBtnSprite.MakePixelPerfect();
        m_hangUpSprite.MakePixelPerfect();
    }
}
