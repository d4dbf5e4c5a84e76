/*
 * Replaces an upgraded entry in GuildInfo.m_cjgInfos. Each entry whose id equals old_id becomes a
 * new CollecBonusData built from new_id. Then the fund is set and the book-home refresh event
 * fires.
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
    public class processergs2c_league_lv_cjg : ProcesserBase<gs2c_league_lv_cjg, processergs2c_league_lv_cjg>
    {
        public const int ID = 29066;

        public processergs2c_league_lv_cjg()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            for (int i = 0; i < SingleInstance<GuildInfo>.instance.m_cjgInfos.Count; i++)
            {
                if (SingleInstance<GuildInfo>.instance.m_cjgInfos[i].id == m_ProtoObj.old_id)
                {
                    CollecBonusData cBonus = new CollecBonusData(m_ProtoObj.new_id);
                    SingleInstance<GuildInfo>.instance.m_cjgInfos[i] = cBonus;
                }
            }

            // Only the first element of fund is used. An empty fund would throw here, after the
            // list has already been updated and before the event is raised.
            SingleInstance<GuildInfo>.instance.m_fund = m_ProtoObj.fund[0];
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Cuild_BookHome_Ref);
        }
    }
}
