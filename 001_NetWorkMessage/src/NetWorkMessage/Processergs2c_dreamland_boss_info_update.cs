using SingleInstance;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_dreamland_boss_info_update : ProcesserBase<ProtoNetWorkMessage.gs2c_dreamland_boss_info_update, Processergs2c_dreamland_boss_info_update>
    {
        public const int ID = 13041;

        /// <summary>
        /// One boss's new respawn time (a kill or a respawn); the boss lists redraw from it.
        /// </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            SingleInstance<DreamlandManager>.instance.BossInfoUpdate(m_ProtoObj);
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.DreamlandTimeRefresh);
            SingleInstance<WorldBossManager>.instance.Refresh();
        }
    }
}
