/*
 * Abstract channel-manager API. Its static GetInstance returns the manager held by the shared
 * context singleton. Implementations set the IM channel type and the test environment, and each
 * setter returns an int.
 */
namespace ObroNor
{
    /// <summary>
    /// ITMGAppChannelMgr API
    /// </summary>
    public abstract class ITMGAppChannelMgr
    {
        public abstract int SetIMChannelType(int type);

        public abstract int SetTestEnv(bool test);

        protected ITMGAppChannelMgr()
        {
        }

        public static int IMChannelTypeImplementInternal = 1;

        /* 获取当前进程的单例对象 */
        public static ITMGAppChannelMgr GetInstance()
        {
            return ITMGContext.GetInstance().GetAppChannelMgr();
        }
    }
}
