/// <summary>
/// State of a seven-day reward; noGet is reached but not yet collected, which lights the dot.
/// </summary>
public enum ActivePrizeState_Type
{
    noGet = 1,
}
