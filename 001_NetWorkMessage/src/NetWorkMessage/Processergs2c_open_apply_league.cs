/*
 * Stores the league's pending join applications from the answer and refreshes the apply panel. It
 * then closes the waiting overlay and finally calls TipsManager's GetGuildApplyInfoRe.
 */
using LitJson;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;

namespace NetWorkMessage
{
    public class

Processergs2c_open_apply_league : ProcesserBase
        <ProtoNetWorkMessage.gs2c_open_apply_league,
        Processergs2c_open_apply_league>
    {
        public const int ID = 29012;
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Client, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());

            SingleInstance.SingleInstance<GuildInfo>.instance.SetApplyInfo(m_ProtoObj);

            //刷新
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Ref_Apply);
            SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIHoldOn>(PanelShowStyle.Nomal);
            // Runs after SetApplyInfo, so TipsManager sees the freshly stored application data.
            SingleInstance.SingleInstance<TipsManager>.instance.GetGuildApplyInfoRe();
        }
    }
}//获取申请列表
