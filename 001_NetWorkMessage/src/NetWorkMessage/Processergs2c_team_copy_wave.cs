/*
 * Updates team copy progress. The current wave goes to EndlessPurgatoryManager and the end time to
 * CopyMapManager, then PurgatoryTeamProgressUpdate is raised with the wave.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_team_copy_wave : ProcesserBase<gs2c_team_copy_wave, Processergs2c_team_copy_wave>
    {
        public const int ID = 13038;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.wave = m_ProtoObj.wave;

            // Only type 1 also stores the wave as teamMaxLayer, cast to int.
            if (m_ProtoObj.type == 1)
            {
                SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.teamMaxLayer = (int)m_ProtoObj.wave;
            }
            // An end_time of 0 leaves the stored copy time unchanged.
            if (m_ProtoObj.end_time != 0)
            {
                SingleInstance.SingleInstance<CopyMapManager>.instance.m_copyTime = m_ProtoObj.end_time;
            }
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatoryTeamProgressUpdate, m_ProtoObj.wave);
        }
    }
}
