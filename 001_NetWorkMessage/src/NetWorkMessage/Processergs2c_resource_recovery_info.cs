/*
 * Rebuilds the resource recovery list in ResFindBackData from the message, then updates the
 * recovery screen to match. A non-empty list refreshes the screen if it exists. An empty list
 * clears the isResFindBack flag and closes the screen. A PlayerPrefs key lets the screen open on
 * its own only once.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_resource_recovery_info : ProcesserBase<gs2c_resource_recovery_info, Processergs2c_resource_recovery_info>
    {
        public const int ID = 32085;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            SingleInstance.SingleInstance<ResFindBackData>.instance.m_list.Clear();
            for (int i = 0; i < m_ProtoObj.info.Count; i++)
            {
                // Entries with a count of 0 or below are dropped, so the list can be shorter than
                // info.Count.
                if (m_ProtoObj.info[i].count > 0)
                {
                    ResMap map = new ResMap(m_ProtoObj.info[i].id, m_ProtoObj.info[i].count);
                    SingleInstance.SingleInstance<ResFindBackData>.instance.m_list.Add(map);
                }
            }
            if (SingleInstance.SingleInstance<ResFindBackData>.instance.m_list.Count > 0)
            {
                // The refresh event is raised only when a screen instance already exists.
                if (null != SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIResFindBack>())
                {
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.RefResPanel);
                }
            }
            else
            {
                SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.isResFindBack = false;
                SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIResFindBack>();
            }
            UnityEngine.Debug.LogError("资源找回ResObjRef");
            // ResObjRef is raised whether the list is empty or not.
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ResObjRef);

            // GetInt returns 0 for a key that was never set. The first non-empty list therefore
            // opens the screen and stores 1, and later lists do not open it while the key holds 1.
            if (SingleInstance.SingleInstance<ResFindBackData>.instance.m_list.Count > 0 && UnityEngine.PlayerPrefs.GetInt("openRes") == 0)
            {
                UnityEngine.PlayerPrefs.SetInt("openRes", 1);
                SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIResFindBack>();
            }


        }
    }
}
