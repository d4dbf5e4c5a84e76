using Net;

/// <summary>
/// Base of every message processor: TMsg is the message it handles, TSelf the processor itself.
/// The dispatcher finds the processor by its ID constant, decodes the body into m_ProtoObj and
/// calls process() on the main thread.
/// </summary>
public abstract class ProcesserBase<TMsg, TSelf>
    where TMsg : class
    where TSelf : ProcesserBase<TMsg, TSelf>
{
    protected TMsg m_ProtoObj;

    public abstract void process();

    public void Process(byte[] body)
    {
        m_ProtoObj = (TMsg)MessageFrame.Unpack(typeof(TMsg), body);
        process();
    }
}
