using ProtoNetWorkMessage;

namespace NetWorkMessage
{
    /// <summary>
    /// Answer to a sign-in: a signed day (ret 1) is marked signed; the sign-in window shows the
    /// result either way.
    /// </summary>
    public class Processergs2c_get_sign_in_award : ProcesserBase<gs2c_get_sign_in_award, Processergs2c_get_sign_in_award>
    {
        public const int ID = GameCode.cmd_gs2c_get_sign_in_award;

        public override void process()
        {
            bool success = m_ProtoObj.ret == 1;
            if (success)
            {
                SIDM.instance.SignInSuccess(m_ProtoObj.order);
            }
            UIEventManager.instance.OnEvent(UIEventEnum.SignIn_Result, success);
        }
    }
}
