/*
 * Sets remaining challenge counts from the server. Type 0 stores left_num as the solo count and
 * type 1 as the team count, and each is followed by its buy-time success event. Other types are
 * ignored.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_tower_challenge_num : ProcesserBase<gs2c_tower_challenge_num, Processergs2c_tower_challenge_num>
    {
        public const int ID = 13037;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            switch (m_ProtoObj.type)
            {
                case 0:
                    // The count is stored before the event is raised; this handler reuses the
                    // buy-time success events instead of having its own.
                    SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.SetSurplus(m_ProtoObj.left_num);
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatoryBuyTimeSuccess);
                    break;
                case 1:
                    SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.SetTeamSurplus(m_ProtoObj.left_num);
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatoryTeamBuyTimeSuccess);
                    break;
            }
        }
    }
}
