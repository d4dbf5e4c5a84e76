/*
 * Handles a league building level-up. The new level is written to the GuildInfo field chosen by
 * the building type, and the fund is set. Then the info and turntable events fire, any common hint
 * is closed, and a sound and a success particle effect are played.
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
    public class Processergs2c_level_up_leaguebuilding : ProcesserBase<gs2c_level_up_leaguebuilding, Processergs2c_level_up_leaguebuilding>
    {
        public const int ID = 29037;

        public Processergs2c_level_up_leaguebuilding()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            // Type 1 sets m_shopLv, type 2 sets m_collecBouns and type 3 sets m_personBouns. Any
            // other type changes no level, but the fund update, events, sound and effect still
            // follow.
            switch (m_ProtoObj.buildingtype)
            {
                case 1:
                    SingleInstance<GuildInfo>.instance.m_shopLv = m_ProtoObj.buildinglevel;
                    break;
                case 2:
                    SingleInstance<GuildInfo>.instance.m_collecBouns = m_ProtoObj.buildinglevel;
                    break;
                case 3:
                    SingleInstance<GuildInfo>.instance.m_personBouns = m_ProtoObj.buildinglevel;
                    break;
            }

            SingleInstance<GuildInfo>.instance.m_fund = m_ProtoObj.fund;
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Ref_Info);
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.LuckyTurntableLuckyShow);

            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            ParticleSystemBase effect = null;
            AudioPlayHelper.PlaySFX(4012);
            effect = SingleInstance<EffectManager>.instance.Play<ParticleSystemBase>("ui_shengjichenggong",1.0f);
            // A ParticleRenderQueue is added only when the effect's object lacks one, so an object
            // that already carries the component never gets a second. AutoRemoveActive is then
            // called on the effect.
            var prrender = effect.gameObject.GetComponent<ParticleRenderQueue>();
            if( prrender == null )
            {
                prrender = effect.gameObject.AddComponent<ParticleRenderQueue>();
            }
            effect.AutoRemoveActive();
        }
    }
}
