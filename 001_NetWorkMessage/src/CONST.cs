/// <summary>
/// Model each career wears with nothing equipped (careers 1 warrior, 2 mage, 3 taoist, 4 assassin).
/// </summary>
public static class CONST
{
    public const string ZSINIT_MODEL = "zs_init";
    public const string FSINIT_MODEL = "fs_init";
    public const string DSINIT_MODEL = "ds_init";
    public const string CKINIT_MODEL = "ck_init";
}
