using ProtoNetWorkMessage;

namespace NetWorkMessage
{
    /// <summary>
    /// The answer to opening the guild house: the joined guild's face shows the house.
    /// </summary>
    public class Processergs2c_house_open : ProcesserBase<gs2c_house_open, Processergs2c_house_open>
    {
        public const int ID = GameCode.cmd_gs2c_house_open;

        public override void process()
        {
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_House_Open_Recaver);
        }
    }
}
