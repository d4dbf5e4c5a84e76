/*
 * Shows details of an item sent by the server. ret_code 0 wraps the packet's item in an Item and
 * opens the goods tip panel in SHOW_OTHER mode. A ret_code of 1 opens a hint dialog with a fixed
 * text, and any other code is ignored.
 */
using UnityEngine;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_item_info : ProcesserBase<ProtoNetWorkMessage.gs2c_item_info, Processergs2c_item_info>
    {
        public const int ID = 17008;public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Client, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());

            switch (m_ProtoObj.ret_code)
            {
                case 0:
					{
						Item itm = new Item(m_ProtoObj.item);

						SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, itm, false);
					}
                    break;
                case 1:
                    // The hint's single button only closes the dialog again; nothing is resent.
                    SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.ChooseHint, Helpers.Language(760033), Helpers.Language(70002), () =>
                    {
                        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    });
                    break;
                default: break;
            }
        }
    }
}
