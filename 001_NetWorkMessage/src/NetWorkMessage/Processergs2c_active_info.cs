using ProtoNetWorkMessage;

namespace NetWorkMessage
{
    /// <summary>
    /// Opens (type 1, with the time windows) or closes (type 2) activities. The activity set is
    /// built from the table on the first announcement of the session.
    /// </summary>
    public class Processergs2c_active_info : ProcesserBase<gs2c_active_info, Processergs2c_active_info>
    {
        public const int ID = GameCode.cmd_gs2c_active_info;

        public override void process()
        {
            if (ActivityManager.instance.data.Count == 0)
            {
                ActivityManager.instance.AddAllAcitvity();
            }
            ActivityManager.instance.SetActivity(m_ProtoObj);
        }
    }
}
