/*
 * Stores the league member list from the answer in GuildInfo. It then fires Guild_Ref_Member so
 * the member panel redraws, and closes the waiting overlay.
 */
using LitJson;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;

namespace NetWorkMessage
{
    public class

Processergs2c_get_league_member : ProcesserBase
        <ProtoNetWorkMessage.gs2c_get_league_member,
        Processergs2c_get_league_member>
    {
        public const int ID = 29008;
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Client, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());

            SingleInstance.SingleInstance<GuildInfo>.instance.SetMemberInfo(m_ProtoObj);
            //刷新
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Ref_Member);
            // The overlay closes after the refresh, the same order the league list answer uses.
            SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIHoldOn>(PanelShowStyle.Nomal);
        }
    }
}//成员列表
