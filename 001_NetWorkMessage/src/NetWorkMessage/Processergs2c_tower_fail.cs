/*
 * Handles a lost tower run. Type 0 records a solo failure and type 1 a team failure in
 * EndlessPurgatoryManager. For every type, a task is then scheduled for 1.8 seconds later. That
 * task switches to the main and fail screens only if the player is still on a tower map.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_tower_fail : ProcesserBase<gs2c_tower_fail, Processergs2c_tower_fail>
    {
        public const int ID = 13030;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            switch (m_ProtoObj.type)
            {
                case 0:
                    SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.DekaronFail();
                    break;
                case 1:
                    SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.TeamDekaronFail();
                    break;
            }

            // The task handle goes into the manager's delay field, which the team award handler
            // also writes.
            SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.delay = 
                SingleInstance.SingleInstance<TimeTaskManager>.instance.AddTask(new TimeTask.TimeTaskFun(DelayFunction), 1.8f, null);
        }

        private void DelayFunction(object o)
        {
            // If the current map is neither TeamTower nor Tower when the task runs, the screens
            // are left as they are.
            if (SceneHelper.s_currentMapType == CommonEnum.Map_Type.TeamTower || 
                SceneHelper.s_currentMapType == CommonEnum.Map_Type.Tower)
            {
                // Closing all screens before opening the main and fail screens leaves only those
                // two, with ShieldAllUI(true) applied between them.
                SingleInstance.SingleInstance<UIManager>.instance.CloseAllUI();

                SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIMain>();
                SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.ShieldAllUI(true);

                SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIPurgatoryFail>();
            }
        }
    }
}
