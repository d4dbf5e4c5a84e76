/*
 * Passes the received league list to the league finder, refreshes the find panel and closes the
 * waiting overlay.
 */
using LitJson;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;

namespace NetWorkMessage
{
    public class

Processergs2c_get_league_list : ProcesserBase
        <ProtoNetWorkMessage.gs2c_get_league_list,
        Processergs2c_get_league_list>
    {
        public const int ID = 29002;
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Client, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());

            {
                // The entries are stored before Guild_Find_Ref fires, so the panel redraws from
                // the new data.
                SingleInstance.SingleInstance<GuildFindInfoManager>.instance.AddGuildInfo(m_ProtoObj);
            }
            //刷新
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Find_Ref);
            // Closing the overlay last keeps it up until the list is stored and the panel
            // refreshed.
            SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIHoldOn>(PanelShowStyle.Nomal);
        }
    }
}//家族列表
