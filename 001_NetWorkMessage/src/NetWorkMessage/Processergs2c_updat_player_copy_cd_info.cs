/*
 * Applies one updated copy cooldown entry. CopyMapManager.Ref receives it, two UI events fire with
 * the second carrying the entry, and Prerogativedata.copyCount is set to the entry's remain_cnt.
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
    public class Processergs2c_updat_player_copy_cd_info : ProcesserBase<gs2c_updat_player_copy_cd_info, Processergs2c_updat_player_copy_cd_info>
    {
        public const int ID = 13013;

        public Processergs2c_updat_player_copy_cd_info()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            SingleInstance<CopyMapManager>.instance.Ref(m_ProtoObj.copy_cd_info);
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.CopyMap_RefreshSelete);
            SingleInstance<UIEventManager>.instance.OnEvent<player_copy_cd_info>(UIEventEnum.UpdatePrerogativeCopy,m_ProtoObj.copy_cd_info);
            // copyCount is assigned after both events. Listeners of UpdatePrerogativeCopy get
            // remain_cnt from the entry passed with the event, not from copyCount.
            SingleInstance<Prerogativedata>.instance.copyCount = m_ProtoObj.copy_cd_info.remain_cnt;
        }
    }
}
