/*
 * When the server's ret is 1, stores the target map id and the player's position and then calls
 * SceneHelper.ChangeSceneByEnterNpc. Any other ret is only logged.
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
    public class Processergs2c_pre_transport_by_npc : ProcesserBase<gs2c_pre_transport_by_npc, Processergs2c_pre_transport_by_npc>
    {
        public const int ID = 13017;

        public Processergs2c_pre_transport_by_npc()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            if (m_ProtoObj.ret == 1)
            {
                //赋值
                SingleInstance<GameGlobalData>.instance.mapData.m_mapID = m_ProtoObj.map_data_id;
                // The position is built as in the other map handlers. S2C converts x, y and z,
                // GetRealVec takes only the converted x and z, and the converted y is dropped.
                SingleInstance<GameGlobalData>.instance.playerData.m_info.m_pos = MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, m_ProtoObj.z).x, Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, m_ProtoObj.z).z);
                SceneHelper.ChangeSceneByEnterNpc();
            }
        }
    }
}
