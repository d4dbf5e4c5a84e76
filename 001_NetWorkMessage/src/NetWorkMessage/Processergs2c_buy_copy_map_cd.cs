/*
 * Reacts to the result of buying extra challenge time. The type field picks solo (0) or team (1).
 * On Success, EndlessPurgatoryManager is updated and a success event is raised; any other ret_code
 * raises only the failure event. Any other type does nothing beyond the log line.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_buy_copy_map_cd : ProcesserBase<gs2c_buy_copy_map_cd, Processergs2c_buy_copy_map_cd>
    {
        public const int ID = 13031;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            switch (m_ProtoObj.type)
            {
                case 0:

                    // ret_code is cast to Result_Type, and every value other than Success goes to
                    // the failure event.
                    if ((Result_Type)m_ProtoObj.ret_code == Result_Type.Success)
                    {
                        // The manager is updated before the event is raised, so event handlers run
                        // after the change.
                        SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.SurplusSuccess();
                        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatoryBuyTimeSuccess);
                    }
                    else
                    {
                        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatoryBuyTimeFail);
                    }

                    break;

                case 1:

                    // Same pattern as the solo case, using the team manager method and the team
                    // events.
                    if ((Result_Type)m_ProtoObj.ret_code == Result_Type.Success)
                    {
                        SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.TeamSurplusSuccess();
                        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatoryTeamBuyTimeSuccess);
                    }
                    else
                    {
                        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatoryTeamBuyTimeFail);
                    }

                    break;
            }
        }
    }
}
