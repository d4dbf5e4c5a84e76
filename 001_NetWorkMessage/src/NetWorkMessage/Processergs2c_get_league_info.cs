/*
 * Loads league details from the server answer into GuildInfo. It then fires three UI events in
 * order: Guild_Init_Info, Guild_Ref_Info and LuckyTurntableLuckyShow.
 */
using LitJson;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;

namespace NetWorkMessage
{
    public class

Processergs2c_get_league_info : ProcesserBase
        <ProtoNetWorkMessage.gs2c_get_league_info,
        Processergs2c_get_league_info>
    {
        public const int ID = 29006;
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Client, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());

            {
                // InitInfo runs first, so every listener of the following events sees the updated
                // league state.
                SingleInstance.SingleInstance<GuildInfo>.instance.InitInfo(m_ProtoObj);
            }
            //刷新
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Init_Info);
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Ref_Info);
			SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.LuckyTurntableLuckyShow);
		}
    }
}
