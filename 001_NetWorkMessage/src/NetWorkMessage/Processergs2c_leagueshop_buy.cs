/*
 * Applies a league shop purchase result. The bought entry's remaining limit and the player's
 * remaining devote are set from the server, and then the shop refresh event fires.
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
    public class processergs2c_leagueshop_buy : ProcesserBase<gs2c_leagueshop_buy, processergs2c_leagueshop_buy>
    {
        public const int ID = 29038;

        public processergs2c_leagueshop_buy()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            // Every entry whose m_id equals shop_id is updated, not just the first. If none
            // matches, all limits stay as they were, but devote and the refresh event are still
            // applied.
            for(int i = 0; i < SingleInstance<GuildInfo>.instance.m_guildShop.Count; i++)
            {
                if( SingleInstance<GuildInfo>.instance.m_guildShop[i].m_id == m_ProtoObj.shop_id)
                {
                    SingleInstance<GuildInfo>.instance.m_guildShop[i].m_limit = m_ProtoObj.left_num;
                }
            }

            SingleInstance<GuildInfo>.instance.m_roleDevote = m_ProtoObj.left_devote;
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Shop_Ref);
        }
    }
}
