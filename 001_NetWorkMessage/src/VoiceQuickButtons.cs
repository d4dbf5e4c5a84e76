/*
 * Manages the guild voice, guild message and team message buttons in the bottom UI bar. Awake
 * subscribes to the BottomBtns, JoinVoiceRoom, LeaveVoiceRoom and VoiceButtonStateChange events,
 * and OnDestroy removes the same handlers. Awake also hides the guild voice button and the talking
 * indicator. It sets the guild voice button to Normal only when the player has a guild. Start
 * attaches the object to the bottom anchor of the UI root.
 */
using SingleInstance;
using System;
using UnityEngine;
using GameSpace;

public class VoiceQuickButtons : MonoBehaviour
{
    [SerializeField]
    private UIButton m_guildVoiceButton;    //公会语音按钮

    [SerializeField]
    private UIButton m_guildVoiceMessageButton; //公会消息按钮

    [SerializeField]
    private UIButton m_teamVoiceMessageButton;  //队伍消息按钮

    [SerializeField]
    private UILabel m_guildVoiceButtonLable;

    [SerializeField]
    private UISprite m_talkingSpr;  //语音状态

    private bool m_bEnableVoiceButtons;

    private bool m_bOut;

    #region MonoBehaviour
    void Awake()
    {
        SingleInstance<UIEventManager>.instance.AddEvent<bool, Action>(UIEventEnum.BottomBtns, EnableButtons);
        SingleInstance<GameEventManager>.instance.AddEvent<bool>(GameEventEnum.JoinVoiceRoom, ShowVoiceButton);
        SingleInstance<GameEventManager>.instance.AddEvent<bool>(GameEventEnum.LeaveVoiceRoom, CloseVoiceButton);
        SingleInstance<GameEventManager>.instance.AddEvent(GameEventEnum.VoiceButtonStateChange, VoiceButtonState);
        m_guildVoiceButton.gameObject.SetActive(false);
        // With a guild the button gets Normal state and is enabled; without one it is Disabled.
        m_guildVoiceButton.SetState(SingleInstance<GuildInfo>.instance.m_haveGuild ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled, SingleInstance<GuildInfo>.instance.m_haveGuild);
        m_talkingSpr.gameObject.SetActive(false);
        m_bEnableVoiceButtons = false;
    }

    void Start()
    {
        // Puts this object under the root's bottom anchor, alongside the other bottom-bar panels.
        MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(this.gameObject, UIAnchorEnum.Bottom);
    }

    void OnDestroy()
    {
        // The same method groups must be passed as in Awake; a handler left registered would keep
        // this destroyed component in the managers' lists.
        SingleInstance<GameEventManager>.instance.RemoveEvent<bool>(GameEventEnum.JoinVoiceRoom, ShowVoiceButton);
        SingleInstance<GameEventManager>.instance.RemoveEvent<bool>(GameEventEnum.LeaveVoiceRoom, CloseVoiceButton);
        SingleInstance<UIEventManager>.instance.RemoveEvent<bool, Action>(UIEventEnum.BottomBtns, EnableButtons);
        SingleInstance<GameEventManager>.instance.RemoveEvent(GameEventEnum.VoiceButtonStateChange, VoiceButtonState);
    }
    #endregion

    #region CallBack
    private void EnableButtons(bool b, Action a)
    {
        b = true;
        m_guildVoiceButton.gameObject.SetActive(!b && m_bEnableVoiceButtons);
        m_guildVoiceMessageButton.gameObject.SetActive(!b);
        m_teamVoiceMessageButton.gameObject.SetActive(!b);
    }

    private void ShowVoiceButton(bool b)
    {
        b = false;
        if (b)
        {
            m_guildVoiceButton.gameObject.SetActive(b);
            m_teamVoiceMessageButton.gameObject.SetActive(!b);
            m_guildVoiceMessageButton.gameObject.SetActive(!b);
            m_bEnableVoiceButtons = b;
        }
    }

    private void CloseVoiceButton(bool b)
    {
        b = false;
        if (b)
        {
            m_guildVoiceButton.gameObject.SetActive(!b);
            m_teamVoiceMessageButton.gameObject.SetActive(b);
            m_guildVoiceMessageButton.gameObject.SetActive(b);
            m_bEnableVoiceButtons = !b;
        }
    }
    #endregion

    #region Function
    public void VoiceButtonState()
    {
        
    }
    #endregion

    #region ButtonCallback
    public void OnGuildVoiceButton()
    {
    }
    #endregion
}
