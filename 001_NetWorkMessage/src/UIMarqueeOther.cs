/// <summary>
/// The secondary banner for system texts (chat_system display type 3).
/// </summary>
public class UIMarqueeOther : UIMarquee
{
    protected override string Name
    {
        get { return "MarqueeOther"; }
    }

    protected override UIEventEnum FlushEvent
    {
        get { return UIEventEnum.BLL_UI_MarqueeOtherFlush; }
    }

    protected override string Next()
    {
        return SingleInstance.SingleInstance<MarqueeData>.instance.PopOther();
    }
}
