/*
 * Stores the remaining copy time from the server in copyData.m_fairyTime and then raises the copy
 * map refresh event. The value is already stored when listeners of that event run.
 */
using UnityCommon;
using UnityEngine;

using SingleInstance;
using ProtoNetWorkMessage;
using ProTable;
using T = ProTable.TableUtil;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_copy_left_time : ProcesserBase<gs2c_copy_left_time, Processergs2c_copy_left_time>
    {
        public const int ID = 13023;

        public Processergs2c_copy_left_time()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            SingleInstance<GameGlobalData>.instance.copyData.m_fairyTime = m_ProtoObj.time;
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.CopyMap_Refresh);
        }
    }
}
