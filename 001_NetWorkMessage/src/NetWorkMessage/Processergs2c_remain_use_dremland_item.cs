/*
 * Applies a dreamland item-use result. It raises the copy map refresh event, stores the new time
 * and remaining count in DreamlandManager, and sets the fairyland panel's timer when the current
 * map's type is 5.
 */
using SingleInstance;
using UnityCommon;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_remain_use_dremland_item : ProcesserBase<ProtoNetWorkMessage.gs2c_dremland_use_item_result, Processergs2c_remain_use_dremland_item>
    {
        public const int ID = 32084;
        public Processergs2c_remain_use_dremland_item()
        {    
        }
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, base.m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.CopyMap_Refresh);
            SingleInstance<DreamlandManager>.instance.Time = m_ProtoObj.newtime;
            SingleInstance<DreamlandManager>.instance.Count = m_ProtoObj.remiancount;
            // The map row for the current map id is looked up twice. If no row exists, the timer
            // update is skipped instead of reading m_type from null.
            if (SingleInstance<MapDefManager>.instance.GetDataByID(SingleInstance<GameGlobalData>.instance.mapData.m_mapID)!=null &&SingleInstance<MapDefManager>.instance.GetDataByID(SingleInstance<GameGlobalData>.instance.mapData.m_mapID).m_type == 5)
            {
                UIFairyland.instance.SetTime(m_ProtoObj.newtime);
            }
        }
    }
}
