/*
 * Forwards wave_cnt from a team copy award confirmation to UI listeners as the int argument of
 * PurgatoryTeamRewardState; no manager state changes here.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_receive_team_copy_awards_ok : ProcesserBase<gs2c_receive_team_copy_awards_ok, Processergs2c_receive_team_copy_awards_ok>
    {
        public const int ID = 32078;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.PurgatoryTeamRewardState, m_ProtoObj.wave_cnt);
        }
    }
}
