/*
 * Starts a map change through a transport point when the server's ret is 1. Any other ret is only
 * logged.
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
    public class Processergs2c_pre_changemap_at_transport : ProcesserBase<gs2c_pre_changemap_at_transport, Processergs2c_pre_changemap_at_transport>
    {
        public const int ID = 13003;

        public Processergs2c_pre_changemap_at_transport()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            if (m_ProtoObj.ret == 1)
            {
                // m_isChangingMap is set before the target map id and position are stored and
                // before SceneHelper.ChangeSceneByPort runs. The target position goes into
                // mapData.m_nextPos, while the copy and npc handlers write the player's m_pos
                // instead.
                SingleInstance<GameGlobalData>.instance.mapData.m_isChangingMap = true;

                //赋值
                SingleInstance<GameGlobalData>.instance.mapData.m_mapID = m_ProtoObj.map_data_id;
                SingleInstance<GameGlobalData>.instance.mapData.m_nextPos = MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, m_ProtoObj.z).x, Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, m_ProtoObj.z).z);
                SceneHelper.ChangeSceneByPort();
            }
        }
    }
}
