/// <summary>
/// A seven-days activeness box; noGet while it is reached but not collected.
/// </summary>
public class SevenactiveBoxData
{
    public ActivePrizeState_Type prizeState;
}
