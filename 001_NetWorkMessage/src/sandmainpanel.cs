using UnityEngine;

/// <summary>
/// The siege panel's main page: the time left in the siege.
/// </summary>
public class sandmainpanel : sandpanelbase
{
    [SerializeField]
    UILabel m_countdown;

    void Update()
    {
        int second = SingleInstance.SingleInstance<GuildInfo>.instance.m_Shabake_end_time - (int)Helpers.serverTime;
        second = second <= 0 ? 0 : second;
        m_countdown.text = string.Format(Helpers.Language(400034).Replace(@"/n", "\n"), second / 60, second % 60);
    }
}
