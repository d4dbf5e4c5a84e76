using SingleInstance;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_all_dreamland_boss_info : ProcesserBase<ProtoNetWorkMessage.gs2c_all_dreamland_boss_info, Processergs2c_all_dreamland_boss_info>
    {
        public const int ID = 13040;

        /// <summary>
        /// Replaces every boss's respawn time; the boss lists of the dreamland and of the world
        /// bosses redraw from it.
        /// </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            SingleInstance<DreamlandManager>.instance.BossInfoInit(m_ProtoObj);
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.DreamlandTimeRefresh);
            SingleInstance<WorldBossManager>.instance.Refresh();
        }
    }
}
