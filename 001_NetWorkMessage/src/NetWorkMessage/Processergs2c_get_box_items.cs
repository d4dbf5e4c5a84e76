/*
 * Turns the server's box-opening reply into a RewordAttribute and shows it in the open-reward
 * panel, after closing the main character panel.
 */
using ProtoNetWorkMessage;
using ProtoObject;
using UnityCommon.DebugTools;
namespace NetWorkMessage
{
    /// <summary>
    /// 服务器返回开工资箱子
    /// </summary>
   public class Processergs2c_get_box_items : ProcesserBase<gs2c_get_box_items, Processergs2c_get_box_items>
    {
        public const int ID = 16026;
        public override void process()
        {
            // The box id, the cost items and the three open-item lists are passed in the order the
            // RewordAttribute constructor takes them.
            RewordAttribute rw = new RewordAttribute(m_ProtoObj.box_data_id, m_ProtoObj.cost_items, m_ProtoObj.open_items,m_ProtoObj.open_items1,m_ProtoObj.open_items2);
            // UIMainCharacter is closed with the same CenterScaleBigNomal style that is used to
            // open the reward panel on the next line.
            SingleInstance<UIManager>.instance.CloseUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal);
            UIOpenRewordPanel openrp = SingleInstance<UIManager>.instance.OpenUI<UIOpenRewordPanel>(PanelShowStyle.CenterScaleBigNomal);
            openrp.OpenRewordPanel(rw);
        }
    }

}
