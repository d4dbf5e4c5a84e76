/*
 * Loads full city-war info into the SandCityWar activity data, if ActivityManager has one, and
 * raises the SandCityWar event with that activity.
 */
using ProtoNetWorkMessage;

namespace NetWorkMessage
{
    public class Processergs2c_shabake_info : ProcesserBase<gs2c_shabake_info, Processergs2c_shabake_info>
    {
        public const int ID = 29049;

        public override void process()
        {
            UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            SandCityWarActivityData activity = SingleInstance.SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.SandCityWar) as SandCityWarActivityData;
            // The as cast gives null when the activity is missing or of another type. In that case
            // the message is dropped and no event is raised.
            if (activity != null)
            {
                activity.InitMsg(m_ProtoObj);
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.SandCityWar, activity);
            }
        }
    }
}
