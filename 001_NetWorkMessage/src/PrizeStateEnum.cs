/// <summary>
/// State of a seven-day shop reward; Mailbox is waiting to be collected, which lights the dot.
/// </summary>
public enum PrizeStateEnum
{
    Mailbox = 1,
}
