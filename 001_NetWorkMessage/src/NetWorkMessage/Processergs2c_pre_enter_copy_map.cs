/*
 * Enters a copy map when the server's ret is 1. Open panels are closed, the map id is taken from
 * the copy table row for copy_id, the copy id and entry position are stored, and
 * SceneHelper.ChangeSceneByEnterCopyMap runs last. Any other ret is only logged.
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
    public class Processergs2c_pre_enter_copy_map : ProcesserBase<gs2c_pre_enter_copy_map, Processergs2c_pre_enter_copy_map>
    {
        public const int ID = 13015;

        public Processergs2c_pre_enter_copy_map()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            if (m_ProtoObj.ret == 1)
            {
                SingleInstance<UIManager>.instance.CloseUI<UICopy>(PanelShowStyle.CenterScaleBigNomal);

                // The social and fashion panels are closed only when GetUI returns a panel that
                // tests true. A panel that was never opened is left alone.
                if (SingleInstance<UIManager>.Instance.GetUI<UISocialSystem>())
                {
                    SingleInstance<UIManager>.Instance.CloseUI<UISocialSystem>();
                }

                if (SingleInstance<UIManager>.Instance.GetUI<UIFashionPanel>())
                {
                    SingleInstance<UIManager>.Instance.CloseUI<UIFashionPanel>();
                }

                // The scene's map id comes from the table row's m_mapID, not from the message. The
                // message only gives copy_id and the entry coordinates.
                Copy_infoDef mapData = SingleInstance<Copy_infoDefManager>.instance.GetDataByID(m_ProtoObj.copy_id);


                SingleInstance<GameGlobalData>.instance.mapData.m_mapID = mapData.m_mapID;
                SingleInstance<GameGlobalData>.instance.mapData.m_copyMapConfigID = m_ProtoObj.copy_id;
                // S2C converts x, y and z, but only the converted x and z reach GetRealVec. The
                // result becomes the player's position before the scene change starts.
                SingleInstance<GameGlobalData>.instance.playerData.m_info.m_pos = MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, m_ProtoObj.z).x,Vector3SCChange.S2C(m_ProtoObj.x, m_ProtoObj.y, m_ProtoObj.z).z);

                SceneHelper.ChangeSceneByEnterCopyMap();
            }
        }
    }
}
