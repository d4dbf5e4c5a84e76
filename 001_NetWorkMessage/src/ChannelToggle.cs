/*
 * One checkbox for a single chat channel. On Start it labels itself with the localized channel
 * name. ToggleSetting forwards its channel and the checkbox value to the owning ChannelSetting,
 * and SetToggle lets the setting push stored state back into the checkbox.
 */
using UnityEngine;

public class ChannelToggle : MonoBehaviour 
{
    [SerializeField]
    private UILabel m_text;
    [SerializeField]
    private CommonEnum.ChatChannel_Type m_channel;
    [SerializeField]
    private UIToggle m_toggle;
    [SerializeField]
    private ChannelSetting m_setting;

    public CommonEnum.ChatChannel_Type channel { get { return m_channel; } }

    void Start()
    {
        // Channels not listed here keep whatever text the label already has.
        switch (m_channel)
        {
            case CommonEnum.ChatChannel_Type.System:
                m_text.text = Helpers.Language(952061);
                break;
            case CommonEnum.ChatChannel_Type.World:
                m_text.text = Helpers.Language (10005);
                break;
            case CommonEnum.ChatChannel_Type.Faction:
                m_text.text = Helpers.Language(952060);
                break;
            case CommonEnum.ChatChannel_Type.Private:
                m_text.text = Helpers.Language(10006);
                break;
            case CommonEnum.ChatChannel_Type.Team:
                m_text.text = Helpers.Language(952059);
                break;
            case CommonEnum.ChatChannel_Type.Current:
                m_text.text = Helpers.Language(952058);
                break;
            case CommonEnum.ChatChannel_Type.Command:
                m_text.text = Helpers.Language(906510);
                break;
            case CommonEnum.ChatChannel_Type.Anchor:
                m_text.text = Helpers.Language(952402);
                break;
        }
    }
    public void ToggleSetting()
    {
        // Reads the checkbox's current value, so it must run after the value has changed.
        m_setting.ToggleSetting(m_channel, m_toggle.value);
    }
    public void SetToggle(bool toggle)
    {
        m_toggle.Set(toggle);
    }
}
