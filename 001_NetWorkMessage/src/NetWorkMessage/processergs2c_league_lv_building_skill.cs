/*
 * Replaces an upgraded league skill. Each entry in GuildInfo.m_skillInfos whose id equals old_id
 * becomes a new PerBonusData built from new_id. Then the role devote is set and the fight ground
 * refresh event fires.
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
    public class processergs2c_league_lv_building_skill : ProcesserBase<gs2c_league_lv_building_skill, processergs2c_league_lv_building_skill>
    {
        public const int ID = 29062;

        public processergs2c_league_lv_building_skill()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            // Entries are swapped for new objects rather than changed in place, so any reference
            // to the old PerBonusData keeps the old id. If no id matches, the list is unchanged,
            // but devote and the event still apply.
            for( int i = 0; i < SingleInstance<GuildInfo>.instance.m_skillInfos.Count; i++)
            {
                if (SingleInstance<GuildInfo>.instance.m_skillInfos[i].id == m_ProtoObj.old_id)
                {
                    PerBonusData pBonus = new PerBonusData(m_ProtoObj.new_id);
                    SingleInstance<GuildInfo>.instance.m_skillInfos[i] = pBonus;
                }
            }

            SingleInstance<GuildInfo>.instance.m_roleDevote = m_ProtoObj.devote;
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_FightGround_Ref);
        }
    }
}
