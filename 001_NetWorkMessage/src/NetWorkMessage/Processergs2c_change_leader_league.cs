/*
 * Applies a league leader change. GuildInfo first takes the whole message and then the new
 * leader's id and name. After that, the local player's league role and league title are updated,
 * but only if the player is the new or the old leader.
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
    public class Processergs2c_change_leader_league : ProcesserBase<gs2c_change_leader_league, Processergs2c_change_leader_league>
    {
        public const int ID = 29018;

        public Processergs2c_change_leader_league()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            var gUI = SingleInstance<UIManager>.instance.GetUI<UIGuild>();

            SingleInstance<GuildInfo>.instance.SetChangeLeader(m_ProtoObj);
            SingleInstance<GuildInfo>.instance.m_leaderId = m_ProtoObj.new_leader_id;
            SingleInstance<GuildInfo>.instance.m_leaderName = m_ProtoObj.new_leader_name;

            //修改自身对象的称谓
            if ( MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control != null && MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_bind != null )
            {
                if(Helpers.playerData.m_info.m_ID == m_ProtoObj.new_leader_id)
                {
                    // The new leader gets role 2 and the old leader role 0. Either way the guild's
                    // current name is then passed again to the bound object's ChangeLeague, so its
                    // shown league title follows the new role.
                    Helpers.playerData.m_info.m_leagueRole = 2;
                    MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_bind.ChangeLeague(SingleInstance<GuildInfo>.instance.m_name);
                }else if (Helpers.playerData.m_info.m_ID == m_ProtoObj.old_leader_id)
                {
                    Helpers.playerData.m_info.m_leagueRole = 0;
                    MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_bind.ChangeLeague(SingleInstance<GuildInfo>.instance.m_name);
                }
            }
        }
    }
}
