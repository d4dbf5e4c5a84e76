// Stands in for the voice SDK's context: it holds an app-channel manager of a device-less SDK.
namespace ObroNor
{
    public class ITMGContext
    {
        static readonly ITMGContext s_instance = new ITMGContext();
        readonly ITMGAppChannelMgr m_appChannelMgr = new NoDeviceAppChannelMgr();

        public static ITMGContext GetInstance()
        {
            return s_instance;
        }

        public ITMGAppChannelMgr GetAppChannelMgr()
        {
            return m_appChannelMgr;
        }

        class NoDeviceAppChannelMgr : ITMGAppChannelMgr
        {
            public override int SetIMChannelType(int type)
            {
                return GVoice.QAVVoiceEngine.ErrNoDevice;
            }

            public override int SetTestEnv(bool test)
            {
                return GVoice.QAVVoiceEngine.ErrNoDevice;
            }
        }
    }
}
