/*
 * Handles the server's revive reply for the local player by switching on ret_code. Code 0 revives
 * the main character's controller. Codes 1 and 2 each open a one-button UICommonHint with their
 * own text and a button that closes it. Any other code does nothing.
 */
using UnityEngine;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    /// <summary>
    /// 服务器：复活通知自己
    /// </summary>
    public class Processergs2c_recover_life : ProcesserBase<gs2c_recover_life, Processergs2c_recover_life>
    {
        public const int ID = 12024;

        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
            switch (m_ProtoObj.ret_code)
            {
                case 0:
                    // The implicit bool test on m_control guards the Alive call, so code 0 with no
                    // controller does nothing.
                    if (MainCharacter.instance.m_control)
                    {
                        MainCharacter.instance.m_control.Alive();
                    }
                    break;
                case 1:
                    // The two GetLanguageString ids are passed as SetHint's two text arguments;
                    // only the first id differs between cases 1 and 2.
                    SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.OneButton,
                        SingleInstance<Helpers>.instance.GetLanguageString(950028),
                        SingleInstance<Helpers>.instance.GetLanguageString(70001),
                        () => { SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal); });
                    break;
                case 2:
                    SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.OneButton,
                        SingleInstance<Helpers>.instance.GetLanguageString(950029),
                        SingleInstance<Helpers>.instance.GetLanguageString(70001),
                        () => { SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal); });
                    break;
            }
        }
    }
}
