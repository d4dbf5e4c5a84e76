/*
 * Handles the league creation answer. League state is first initialised from the packet, then
 * Guild_Create_Sus tells listening UI that creation finished.
 */
using LitJson;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;

namespace NetWorkMessage
{
    public class

Processergs2c_create_league : ProcesserBase
        <ProtoNetWorkMessage.gs2c_create_league,
        Processergs2c_create_league>
    {
        public const int ID = 29004;
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Client, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());

            {
                // State is filled before the event, so listeners read the new league data.
                SingleInstance.SingleInstance<GuildInfo>.instance.InitInfo(m_ProtoObj);
            }
            //刷新
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Create_Sus);
        }
    }
}
