public static class CommonDefine
{
    /// <summary>
    /// Item.Equipment, the slot kind of an equipment item: the weapon is 1 (it carries luck),
    /// bracelets 8 and rings 9 fill two slots each, and the medal is 10.
    /// </summary>
    public enum ITEM_TYPE
    {
        ITEM_TYPE_WEAPON = 1,
        ITEM_TYPE_OFFHAND = 2,
        ITEM_TYPE_CLOTH = 3,
        ITEM_TYPE_CAP = 4,
        ITEM_TYPE_BELT = 5,
        ITEM_TYPE_BOOTS = 6,
        ITEM_TYPE_NECKLACE = 7,
        ITEM_TYPE_BRACELET = 8,
        ITEM_TYPE_RING = 9,
        ITEM_TYPE_MEDAL = 10,
        ITEM_TYPE_MU_BIKING = 11,
        ITEM_TYPE_HU_SHENKING = 12,
        ITEM_TYPE_FU_HUOKING = 13,
    }
}
