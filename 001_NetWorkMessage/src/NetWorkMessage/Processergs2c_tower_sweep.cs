/*
 * Handles a sweep result. On Success the manager records the sweep, the purgatory screen is
 * notified if it is active, and the sweep result screen opens. On failure only the fail event is
 * sent, and only to an active screen.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_tower_sweep : ProcesserBase<gs2c_tower_sweep, Processergs2c_tower_sweep>
    {
        public const int ID = 13027;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            if (m_ProtoObj.ret_code == (int)Result_Type.Success)
            {
                SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.SweepSuccess();

                UIEndlessPurgatory ui = SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEndlessPurgatory>();

                // activeInHierarchy is false when the screen or any of its parents is inactive, so
                // a hidden screen gets no event.
                if (ui != null && ui.gameObject.activeInHierarchy == true)
                {
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatorySweepSuccess);
                }

                // The sweeps screen opens whether or not the purgatory screen is showing.
                SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIPurgatorySweeps>();
            }
            else
            {
                UIEndlessPurgatory uie = SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIEndlessPurgatory>();

                if (uie != null && uie.gameObject.activeInHierarchy == true)
                {
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatorySweepFail);
                }
            }
        }
    }
}
