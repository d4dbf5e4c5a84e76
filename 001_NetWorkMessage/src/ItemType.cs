/// <summary>
/// ItemDef.m_detailtype values, CommonDefine.ITEM_TYPE's numbers.
/// </summary>
public static class ItemType
{
    public const int ITEM_TYPE_CLOTH = 3;
}
