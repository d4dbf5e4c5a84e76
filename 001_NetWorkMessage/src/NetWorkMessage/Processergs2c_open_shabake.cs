/*
 * Copies the siege panel state from the message into the shared GuildInfo. It then asks the hint
 * manager to recompute and raises the events that open the siege panel and redraw its rewards.
 */
using ProtoNetWorkMessage;

namespace NetWorkMessage
{
    /// <summary>
    /// The siege state sent when the siege panel opens: the round, the activity state and which
    /// rewards wait to be claimed.
    /// </summary>
    public class Processergs2c_open_shabake : ProcesserBase<gs2c_open_shabake, Processergs2c_open_shabake>
    {
        public const int ID = 29083;

        public override void process()
        {
            UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            // GuildInfo is a shared singleton, so these fields overwrite whatever an earlier
            // message stored.
            GuildInfo guild = SingleInstance.SingleInstance<GuildInfo>.instance;
            // Every field is written before GetSandRe and the two events run. Anything they read
            // from GuildInfo therefore already holds this message's values.
            guild.war_round_type = m_ProtoObj.war_round_type;
            guild.m_ActivityState = m_ProtoObj.activity_state;
            guild.host_league_daily_award = m_ProtoObj.host_league_daily_award;
            guild.host_player_award = m_ProtoObj.host_player_award;
            guild.loser_award = m_ProtoObj.loser_award;
            guild.winer_award = m_ProtoObj.winer_award;
            guild.m_Shabake_end_time = m_ProtoObj.end_time;
            SingleInstance.SingleInstance<TipsManager>.instance.GetSandRe();
            // The open event is raised before the reward event, so the panel is shown before its
            // rewards are redrawn.
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_ShabakeOpen);
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_ShabakeRewardPush);
        }
    }
}
