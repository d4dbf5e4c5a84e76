/// <summary>
/// A target of a seven-days tab; Mailbox while its reward waits to be collected.
/// </summary>
public class SevenactiveData
{
    public PrizeStateEnum prizeState;
}
