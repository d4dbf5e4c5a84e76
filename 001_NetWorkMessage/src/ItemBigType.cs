/// <summary>
/// ItemDef.m_type values, ITEM_TYPE's numbers: exchange items are the fashion items (14).
/// </summary>
public static class ItemBigType
{
    public const int ITEM_SUM_TYPE_EXCHANGE = 14;
}
