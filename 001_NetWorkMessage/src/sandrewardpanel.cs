using UnityEngine;

/// <summary>
/// The siege panel's reward page. Its items stand for the host guild's daily reward, the host
/// player's reward, the winners' and the losers' reward (in that order, each named "reward_id" for
/// the claim request); a reward flag of 1 is claimable, 0 not earned, anything else claimed.
/// </summary>
public class sandrewardpanel : sandpanelbase
{
    [SerializeField]
    UILabel m_text0;
    [SerializeField]
    UILabel m_text1;
    [SerializeField]
    SandcastleItem[] m_items;
    [SerializeField]
    string[] m_rewards;

    public override void OnInit(UISandcastle parent)
    {
        base.OnInit(parent);
        UIEventManager.instance.AddEvent(UIEventEnum.Guild_ShabakeRewardPush, Refresh);
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.Guild_ShabakeRewardPush, Refresh);
    }

    public override void OnShow()
    {
        base.OnShow();
        m_text0.text = Helpers.Language(Define.ID_SandCityWarRewardText0);
        m_text1.text = Helpers.Language(Define.ID_SandCityWarRewardText1);
        Refresh();
    }

    void Refresh()
    {
        GuildInfo guild = SingleInstance.SingleInstance<GuildInfo>.instance;
        int[] flags = { guild.host_league_daily_award, guild.host_player_award, guild.winer_award, guild.loser_award };
        for (int i = 0; i < m_items.Length && i < flags.Length && i < m_rewards.Length; i++)
        {
            // SandcastleItem: 0 claimable, 1 nothing to claim, 2 claimed.
            m_items[i].SetData(m_rewards[i], flags[i] == 1 ? 0 : flags[i] == 0 ? 1 : 2);
        }
    }
}
