using ProtoNetWorkMessage;

namespace NetWorkMessage
{
    /// <summary>
    /// Answer to a prize claim: a given prize (ret 1) is marked taken and its row refreshed; a refused
    /// one lets its row be pressed again.
    /// </summary>
    public class Processergs2c_get_active_award : ProcesserBase<gs2c_get_active_award, Processergs2c_get_active_award>
    {
        public const int ID = GameCode.cmd_gs2c_get_active_award;

        public override void process()
        {
            if (m_ProtoObj.ret == 1)
            {
                ActivityManager.instance.ChangeState(m_ProtoObj.id, m_ProtoObj.order, ActivityPrizeState_Type.Yet);
                UIEventManager.instance.OnEvent(UIEventEnum.ActivityRewardReceiveSuccess, m_ProtoObj.id, m_ProtoObj.order);
            }
            else
            {
                UIEventManager.instance.OnEvent(UIEventEnum.ActivityRewardReceiveFail, m_ProtoObj.id, m_ProtoObj.order);
            }
        }
    }
}
