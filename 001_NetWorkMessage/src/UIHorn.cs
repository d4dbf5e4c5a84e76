/// <summary>
/// The horn banner: shows world-channel (channel 2) messages one after another as "name: text".
/// </summary>
public class UIHorn : UIMarquee
{
    protected override string Name
    {
        get { return "UIHorn"; }
    }

    protected override UIEventEnum FlushEvent
    {
        get { return UIEventEnum.BLL_UI_HornFlush; }
    }

    protected override string Next()
    {
        SMSData data = SingleInstance.SingleInstance<HornData>.instance.Pop();
        if (data == null)
        {
            return null;
        }
        return string.Format(Helpers.Language(10009), data.name, SingleInstance.SingleInstance<Helpers>.instance.ChatText(data.text));
    }
}
