/*
 * Loads the league skill ids through GuildInfo.InitSkillInfo, raises the fight ground refresh
 * event and then calls NetworkHelper.CloseHoldOn.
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
    public class processergs2c_league_open_building_skill : ProcesserBase<gs2c_league_open_building_skill, processergs2c_league_open_building_skill>
    {
        public const int ID = 29060;

        public processergs2c_league_open_building_skill()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            SingleInstance<GuildInfo>.instance.InitSkillInfo(m_ProtoObj.skill_ids);
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_FightGround_Ref);
            // Among the league handlers here, only this one and the league shop reply call
            // CloseHoldOn, and both do so after raising their refresh event.
            NetworkHelper.CloseHoldOn();
        }
    }
}
