/*
 * Handles the result of a promote request in the endless purgatory, with type 0 for solo and type
 * 1 for team. On success the manager is updated first. Success and failure events reach the UI
 * only when the UIEndlessPurgatory screen exists and is active in the hierarchy. Ret codes not
 * listed, and types other than 0 or 1, do nothing beyond logging.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_tower_promote : ProcesserBase<gs2c_tower_promote, Processergs2c_tower_promote>
    {
        public const int ID = 13029;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            if (m_ProtoObj.type == 0)
            {
                // The solo branch handles only Success and Fail; a FullCount code falls through
                // with no effect, while the team branch treats it as a failure.
                switch (m_ProtoObj.ret_code)
                {
                    case (int)Result_Type.Success:
                        SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.PlusSuccess();

                        UIEndlessPurgatory ui = SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEndlessPurgatory>();

                        // Manager state changes even when the screen is hidden or missing; only
                        // the event is skipped.
                        if (ui != null && ui.gameObject.activeInHierarchy == true)
                        {
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatoryPlusSuccess);
                        }
                        break;
                    case (int)Result_Type.Fail:

                        UIEndlessPurgatory uie = SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEndlessPurgatory>();

                        if (uie != null && uie.gameObject.activeInHierarchy == true)
                        {
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatoryPlusFail);
                        }
                        break;
                }
            }
            else if (m_ProtoObj.type == 1)
            {
                switch (m_ProtoObj.ret_code)
                {
                    case (int)Result_Type.Success:
                        SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.TeamPlusSuccess();

                        // The same active-screen check guards the team success event.
                        UIEndlessPurgatory ui_teampuls = SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEndlessPurgatory>();

                        if (ui_teampuls != null && ui_teampuls.gameObject.activeInHierarchy == true)
                        {
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatoryTeamPlusSuccess);
                        }
                        break;

                    case (int)Result_Type.Fail:
                    // FullCount shares the Fail path for team promotes.
                    case (int)Result_Type.FullCount:

                        // When promote_num is 1, the team promote count is set to 0 (1 - 1). Any
                        // other promote_num leaves the count unchanged.
                        if (m_ProtoObj.promote_num == 1)
                        {
                            SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.SetTeamPlus(m_ProtoObj.promote_num - 1);
                        }
                        
                        UIEndlessPurgatory uie = SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEndlessPurgatory>();

                        // The fail event goes out only while the purgatory screen is active in the
                        // hierarchy.
                        if (uie != null && uie.gameObject.activeInHierarchy == true)
                        {
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatoryTeamPlusFail);
                        }
                        break;
                }
            }
        }
    }
}
