/*
 * Adds a trap reported by the server to TrapManager. It is placed by passing the message's x and y
 * through Vector3SCChange.S2C and then SceneInfo.GetRealVec. Traps are later removed by the
 * disappear-list handler when an id's type field is 12.
 */
using SingleInstance;
using UnityCommon;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_look_info_trap : ProcesserBase<ProtoNetWorkMessage.gs2c_look_info_trap, Processergs2c_look_info_trap>
    {
        public const int ID = 14010;
        public Processergs2c_look_info_trap()
        {
        }
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, base.m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            SingleInstance<TrapManager>.instance.Add(m_ProtoObj.id, m_ProtoObj.trap_data_id, MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, 0).x, Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, 0).z));
        }
    }
}
