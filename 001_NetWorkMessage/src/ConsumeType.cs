/// <summary>
/// First field of a skill's "type,itemId,count" cost entry.
/// </summary>
public enum ConsumeType
{
    Bind_Coin = 1,
    Item = 2,
}
