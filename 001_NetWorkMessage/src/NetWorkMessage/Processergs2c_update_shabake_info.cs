/*
 * Applies a partial city-war update to the SandCityWar activity data when that data exists, then
 * raises SandCityWarUpdateInfo with the message id.
 */
using ProtoNetWorkMessage;

namespace NetWorkMessage
{
    public class Processergs2c_update_shabake_info : ProcesserBase<gs2c_update_shabake_info, Processergs2c_update_shabake_info>
    {
        public const int ID = 29050;

        public override void process()
        {
            UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            SandCityWarActivityData activity = SingleInstance.SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.SandCityWar) as SandCityWarActivityData;
            if (activity != null)
            {
                activity.UpdateMsg(m_ProtoObj);
            }
            // This event is raised even when no activity is found, unlike in the full info
            // handler, so listeners receive the id either way.
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.SandCityWarUpdateInfo, m_ProtoObj.id);
        }
    }
}
