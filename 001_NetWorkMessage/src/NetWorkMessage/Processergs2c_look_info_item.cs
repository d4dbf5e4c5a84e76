/*
 * Places a dropped item reported by the server. The message's x and y go through
 * Vector3SCChange.S2C with a zero third argument, and GetRealVec turns the converted x and z into
 * a scene position. The drop is then added to DropItemManager with its id, item data id and owner
 * id.
 */
using UnityCommon;
using UnityEngine;

using SingleInstance;
using ProtoNetWorkMessage;
using ProTable;
using T = ProTable.TableUtil;
using UnityCommon.DebugTools;
using NetWorkMessage;

namespace NetWorkMessage
{
    public class Processergs2c_look_info_item : ProcesserBase<gs2c_look_info_item, Processergs2c_look_info_item>
    {
        public const int ID = 14009;

        public Processergs2c_look_info_item()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            // S2C is called twice with the same arguments, once to take x and once to take z. The
            // converted y is not used.
            UnityEngine.Vector3 realPos = SingleInstance.MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, 0).x, Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, 0).z);
            SingleInstance.SingleInstance<DropItemManager>.instance.Add(m_ProtoObj.id, realPos, m_ProtoObj.item_data_id, m_ProtoObj.owner_id);

        }
    }
}
