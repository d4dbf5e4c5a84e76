/*
 * Edits which chat channels are enabled in two groups, usual and voice, each held as a flag set.
 * Opening the settings copies the current flags from the SMS manager into local fields and sets
 * every child toggle from them. Toggles report changes through ToggleSetting, which edits only the
 * group of the active tab. Sure writes both groups back to the manager, while cancel just hides
 * the panel and drops the local edits.
 */
using UnityEngine;
using SingleInstance;

public class ChannelSetting : MonoBehaviour
{
    private enum SettingTab
    {
        Usual,
        Voice
    }

    [SerializeField]
    private GameObject m_setting;
    [SerializeField]
    private GameObject m_usual;
    [SerializeField]
    private GameObject m_voice;
    [SerializeField]
    private UIButton m_usualButton;
    [SerializeField]
    private UIButton m_voiceButton;
    [SerializeField]
    private UILabel m_cancelText;
    [SerializeField]
    private UILabel m_sureText;

    /// <summary>
    /// Serialized, so the starting tab can be set in the editor; Start selects it.
    /// </summary>
    [SerializeField]
    private SettingTab m_tab;
    [SerializeField]
    private ChannelToggle[] m_usualToggle;
    [SerializeField]
    private ChannelToggle[] m_voiceToggle;
    private CommonEnum.ChatChannel_Type m_usualChannel;
    private CommonEnum.ChatChannel_Type m_voiceChannel;

    void Start () 
    {
        // Inactive children are included, because the page of the hidden tab is inactive.
        m_usualToggle = m_usual.GetComponentsInChildren<ChannelToggle>(true);
        m_voiceToggle = m_voice.GetComponentsInChildren<ChannelToggle>(true);
        // SelectTab with the current tab hides that tab's page and then shows it again.
        // CancelOnClick then hides the settings panel until it is opened.
        SelectTab(m_tab);
        CancelOnClick();

        m_cancelText.text = Helpers.Language(70002);
        m_sureText.text = Helpers.Language(70001);
    }
    public void UsualOnClick()
    {
        SelectTab(SettingTab.Usual);
    }
    public void VoiceOnClick()
    {
        SelectTab(SettingTab.Voice);
    }
    private void SelectTab(SettingTab tab)
    {
        // The old tab's page is hidden and its button re-enabled. Then the new tab's page is shown
        // and its button disabled, so the active tab's button cannot be pressed again.
        switch (m_tab)
        {
            case SettingTab.Usual:
                m_usual.SetActive(false);
                m_usualButton.isEnabled = true;
                break;
            case SettingTab.Voice:
                m_voice.SetActive(false);
                m_voiceButton.isEnabled = true;
                break;
        }
        m_tab = tab;
        switch (m_tab)
        {
            case SettingTab.Usual:
                m_usual.SetActive(true);
                m_usualButton.isEnabled = false;
                break;
            case SettingTab.Voice:
                m_voice.SetActive(true);
                m_voiceButton.isEnabled = false;
                break;
        }
    }
    /// <summary>
    /// Channels are combined as bit flags. Turning a channel on ORs it in. Turning it off subtracts
    /// it only when all its bits are present, so other flags are left intact. For example, flags
    /// 0b0110 with channel 0b0100 turned off become 0b0010.
    /// </summary>
    public void ToggleSetting(CommonEnum.ChatChannel_Type channel, bool toggle)
    {
        switch (m_tab)
        {
            case SettingTab.Usual:
                if (toggle == true)
                    m_usualChannel |= channel;
                else
                {
                    if ((m_usualChannel & channel) == channel)
                        m_usualChannel -= channel;
                }
                break;
            case SettingTab.Voice:
                if (toggle == true)
                    m_voiceChannel |= channel;
                else
                {
                    if ((m_voiceChannel & channel) == channel)
                        m_voiceChannel -= channel;
                }
                break;
        }
    }
    public void CancelOnClick()
    {
        m_setting.SetActive(false);
    }
    public void SureOnClick()
    {
        m_setting.SetActive(false);
        SingleInstance<SMSManager>.instance.usualChannel = m_usualChannel;
        SingleInstance<SMSManager>.instance.voiceChannel = m_voiceChannel;
    }
    /// <summary>
    /// The flags are reloaded from the manager on every open, so edits discarded by cancel do not
    /// carry over.
    /// </summary>
    public void SettingOnClick()
    {
        m_setting.SetActive(true);
        m_usualChannel = SingleInstance<SMSManager>.instance.usualChannel;
        for (int i = 0; i < m_usualToggle.Length; i++)
        {
            // A toggle is checked only when every bit of its channel is set in the group.
            m_usualToggle[i].SetToggle((m_usualChannel & m_usualToggle[i].channel) == m_usualToggle[i].channel);
        }
        m_voiceChannel = SingleInstance<SMSManager>.instance.voiceChannel;
        for (int i = 0; i < m_voiceToggle.Length; i++)
        {
            m_voiceToggle[i].SetToggle((m_voiceChannel & m_voiceToggle[i].channel) == m_voiceToggle[i].channel);
        }
    }
}
