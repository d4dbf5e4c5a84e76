/*
 * Opens or closes the worship screen according to have_host. OFF closes UIWorshipSystem if it is
 * active. ON stores the data in WorshipSystemManager, replaces the sandcastle control screen with
 * the worship screen and links the two through PushRelevan. Other values do nothing.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_worship_info : ProcesserBase<gs2c_worship_info, Processergs2c_worship_info>
    {
        public const int ID = 29068;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            switch (m_ProtoObj.have_host)
            {
                case (int)CommonEnum.Switch.OFF://界面关闭
                    UIWorshipSystem ui = SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIWorshipSystem>();
                    // activeSelf checks only the screen's own active flag, not its parents, and an
                    // inactive or missing screen is left alone.
                    if (ui != null && ui.gameObject.activeSelf == true)
                    {
                        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIWorshipSystem>();
                    }
                    break;
                case (int)CommonEnum.Switch.ON://界面开启 
                    // The worship data is stored before the screen opens; the sandcastle screen is
                    // closed before the worship screen opens, and the link is made last.
                    SingleInstance.SingleInstance<WorshipSystemManager>.instance.SetWorshipData(m_ProtoObj);
                    SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UISandcastleControll>();
                    SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIWorshipSystem>();
                    SingleInstance.SingleInstance<UIManager>.instance.PushRelevan<UIWorshipSystem, UISandcastleControll>();
                    break;
            }
        }
    }
}
