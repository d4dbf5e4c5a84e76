using ProtoNetWorkMessage;

namespace NetWorkMessage
{
    /// <summary>
    /// The month's sign-in state: the signed days, today's order (signable when not signed yet), the
    /// streak and its taken rewards; the sign-in reminder follows.
    /// </summary>
    public class Processergs2c_sign_in_info : ProcesserBase<gs2c_sign_in_info, Processergs2c_sign_in_info>
    {
        public const int ID = GameCode.cmd_gs2c_sign_in_info;

        public override void process()
        {
            SIDM data = SIDM.instance;
            data.InitSignIn(m_ProtoObj.sign);
            data.SetOrder(m_ProtoObj.order);
            data.SetSerialDays(m_ProtoObj.serial_days);
            data.InitSerialState(m_ProtoObj.serial_sign);
            data.ReminderCheck(data.reminder);
            UIEventManager.instance.OnEvent(UIEventEnum.SignIn_Init);
        }
    }
}
