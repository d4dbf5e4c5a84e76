/*
 * Applies a league contribution result. The league fund is updated on every reply. A nonzero
 * devote also updates the role's counters, shows a message, bumps a counter and notifies tips and
 * UI. The info and lucky turntable refresh events fire in every case.
 */
using LitJson;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;

namespace NetWorkMessage
{
    public class

Processergs2c_devote_league : ProcesserBase
        <ProtoNetWorkMessage.gs2c_devote_league,
        Processergs2c_devote_league>
    {
        public const int ID = 29021;
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Client, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
            SingleInstance.SingleInstance<GuildInfo>.instance.m_fund = m_ProtoObj.league_fund;
            
            // With devote 0, the role counters, m_devote and tips stay unchanged; only the fund
            // and the two trailing events apply.
            if (m_ProtoObj.devote != 0)
            {
                SingleInstance.SingleInstance<GuildInfo>.instance.m_roleDevote = m_ProtoObj.devote;
                SingleInstance.SingleInstance<GuildInfo>.instance.m_roleTotalDevote = m_ProtoObj.total_devote;
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(70160));
                // This counter is incremented locally, once per reply with nonzero devote, rather
                // than read from the packet.
                SingleInstance.SingleInstance<GuildInfo>.instance.m_devote++;
                SingleInstance.SingleInstance<TipsManager>.instance.GetGuildDevoteRe();
                //刷新
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Close_Give);
            }
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Ref_Info);
			SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.LuckyTurntableLuckyShow);
		}
    }
}
