/// <summary>
/// The player's fight settings: below which share of life or mana (percent) a potion is drunk
/// automatically and which potions, and the items on the two quick keys.
/// </summary>
public class SettingData
{
    public int HpLine = 50;
    public int MpLine = 50;
    /// <summary>
    /// Item ids of the potions drunk automatically (quick slots 1 and 3 on the server).
    /// </summary>
    public int DrinkHpId;
    public int DrinkMpId;
    public int QuickKeyOne;
    public int QuickKeyTwo;
}
