/*
 * Loads the league shop contents from the server reply, records its refresh time, raises the shop
 * refresh event and then calls NetworkHelper.CloseHoldOn.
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
    public class Processergs2c_get_leagueshop_items : ProcesserBase<gs2c_get_leagueshop_items, Processergs2c_get_leagueshop_items>
    {
        public const int ID = 29034;

        public Processergs2c_get_leagueshop_items()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            // InitShopInfo and m_shopTime are both set before the refresh event fires, so the shop
            // UI sees the new items and the new refresh time together.
            SingleInstance<GuildInfo>.instance.InitShopInfo(m_ProtoObj);
            SingleInstance<GuildInfo>.instance.m_shopTime = m_ProtoObj.refresh_time;
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Shop_Ref);
            NetworkHelper.CloseHoldOn();
        }
    }
}
