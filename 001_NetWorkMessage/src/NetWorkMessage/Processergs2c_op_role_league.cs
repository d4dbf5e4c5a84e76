/*
 * Applies a league member operation reported by the server, with type selecting the action. If the
 * operation targets the local player and the main character has a bound object, types 1 and 4 set
 * the player's league role and pass the guild name to that object again. Types 5, 3 and 2 are
 * handled as leaving cases with notices, guild panel changes and member removal, and then return
 * early. Every other type, including 1 and 4, ends by requesting the member list again with
 * argument 0.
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
    public class Processergs2c_op_role_league : ProcesserBase<gs2c_op_role_league, Processergs2c_op_role_league>
    {
        public const int ID = 29016;

        public Processergs2c_op_role_league()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            //第一件事情是修改自身对象的称谓
            if ( m_ProtoObj.role_id == Helpers.playerData.m_info.m_ID && MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control != null && MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_bind != null )
            {
                // Type 1 sets role 1 and type 4 sets role 0. Types 2, 3 and 5 change no role in
                // this block.
                if( m_ProtoObj.type == 1 )
                {
                    Helpers.playerData.m_info.m_leagueRole = 1;
                    MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_bind.ChangeLeague(SingleInstance<GuildInfo>.instance.m_name);
                }else if (m_ProtoObj.type == 4)
                {
                    Helpers.playerData.m_info.m_leagueRole = 0;
                    MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_bind.ChangeLeague(SingleInstance<GuildInfo>.instance.m_name);
                }
            }


            //开除类型
            if( m_ProtoObj.type == 5 || m_ProtoObj.type == 3 || m_ProtoObj.type == 2 )
            {

                // Type 5 shows a one-button notice only when GuildInfo.m_role is 2. The guild
                // panel is then closed for every receiver, whatever their role.
                if (m_ProtoObj.type == 5 )
                {
                    if(SingleInstance<GuildInfo>.instance.m_role == 2)
                    {
                        string content = SingleInstance<LanguageManager>.instance.GetValueById(70163);
                        string buttonTitle = SingleInstance<LanguageManager>.instance.GetValueById(70001);
                        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.OneButtonOneLabel, content, buttonTitle, () =>
                        {
                            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                        });
                    }
                    SingleInstance<UIManager>.instance.CloseUI<UIGuild>(PanelShowStyle.CenterScaleBigNomal);
                }
                else if (m_ProtoObj.type == 3)
                {
                    // Type 3 shows its notice only to the removed player. The notice's button
                    // closes the hint, clears m_haveGuild and opens the guild panel again.
                    // RemoveMember runs straight away, before that button is ever pressed.
                    if (m_ProtoObj.role_id == SingleInstance<GameGlobalData>.instance.playerData.m_info.m_ID)
                    {
                        string content = SingleInstance<LanguageManager>.instance.GetValueById(70173);
                        string buttonTitle = SingleInstance<LanguageManager>.instance.GetValueById(70001);
                        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.OneButtonOneLabel, content, buttonTitle, () =>
                        {
                            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                            SingleInstance<GuildInfo>.instance.m_haveGuild = false;
                            var ui = SingleInstance<UIManager>.instance.GetUI<UIGuild>();
                            // The panel is opened again only when it exists and is active, so a
                            // guild panel that is already closed stays closed after the notice.
                            if( ui != null && ui.gameObject.activeSelf)
                            {
                                SingleInstance<UIManager>.instance.OpenUI<UIGuild>(PanelShowStyle.CenterScaleBigNomal);
                            }
                        });
                    }
                    SingleInstance<GuildInfo>.instance.RemoveMember(m_ProtoObj.role_id);
                }
                else if (m_ProtoObj.type == 2)
                {
                    //自己退出联盟
                    if(m_ProtoObj.role_id == SingleInstance<GameGlobalData>.instance.playerData.m_info.m_ID)
                    {
                        // When the local player leaves, the whole GuildInfo is cleared and the
                        // panel closed. RemoveMember is not called in this branch.
                        SingleInstance<GuildInfo>.instance.Clear();
                        SingleInstance<UIManager>.instance.CloseUI<UIGuild>(PanelShowStyle.CenterScaleBigNomal);
                    }
                    else
                    {
                        // The member is looked up before RemoveMember below, since the name is
                        // needed for the notice; a member list not loaded yet gives no notice.
                        GuildMemberInfo mInfo = SingleInstance<GuildInfo>.instance.GetMember(m_ProtoObj.role_id);
                        if(SingleInstance<GuildInfo>.instance.m_role == 2 && mInfo != null)
                        {
                            string content = string.Format( SingleInstance<LanguageManager>.instance.GetValueById(70171), mInfo.m_name);
                            string buttonTitle = SingleInstance<LanguageManager>.instance.GetValueById(70001);
                            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.OneButtonOneLabel, content, buttonTitle, () =>
                            {
                                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                            });
                        }

                        SingleInstance<GuildInfo>.instance.RemoveMember(m_ProtoObj.role_id);
                    }
                }

                // Returning here skips the member-list request below. The leaving cases keep the
                // list in step through the local RemoveMember or Clear instead of fetching a new
                // list.
                return;
            }

            //其他调职类型
            SingleInstance<GuildInfo>.instance.SendMsgGetMemberInfo(0);
        }
    }
}
