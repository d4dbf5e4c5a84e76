/*
 * Handles a won team copy. The success and its result are recorded in EndlessPurgatoryManager,
 * then a task is scheduled for 1.8 seconds later. That task resets the UI to the main screen and
 * opens the success screen.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_team_copy_award : ProcesserBase<gs2c_team_copy_award, Processergs2c_team_copy_award>
    {
        public const int ID = 13036;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.TeamDekaronSuccess();
            SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.TeamResult(m_ProtoObj);

            // The task handle is kept in the manager's delay field, the same field the tower fail
            // handler writes.
            SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.delay =
                SingleInstance.SingleInstance<TimeTaskManager>.instance.AddTask((o) =>
                {
                    // All screens close first, so only the main and success screens are opened
                    // afterwards, with ShieldAllUI(true) applied between them.
                    SingleInstance.SingleInstance<UIManager>.instance.CloseAllUI();

                    SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIMain>();
                    SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.ShieldAllUI(true);

                    SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIPurgatorySuccess>();

                }, 1.8f, null);
        }
    }
}
