using System.Collections.Generic;

/// <summary>
/// Keeps the hang-up settings of the logged-in account between sessions: the sell/decompose flags
/// and lists (LocallySaveFile.b*Sell, b*Deco, m_SellList, m_DecoList) and the pickup flags. They are
/// kept in one place, the account's LocallySaveFile, which its login takes back (GetAcc) and the
/// game's end writes. The settings screen calls the Set* methods before leaving the game, so the
/// file holds them whichever way the game is left; the hang-up panel calls GetSellDecoState when it
/// opens.
/// </summary>
public class SystemSettingManager : SingleInstance<SystemSettingManager>
{
    private static LocallySaveFile save
    {
        get { return LocallySaveFile.instance; }
    }

    /// <summary>
    /// Sell and decompose flags.
    /// </summary>
    public void SetSellState()
    {
        save.Save();
    }

    /// <summary>
    /// The qualities hang-up sells and decomposes.
    /// </summary>
    public void SetSells()
    {
        save.Save();
    }

    /// <summary>
    /// Pickup of drugs, props, money and other drops.
    /// </summary>
    public void SetPickState()
    {
        save.Save();
    }

    /// <summary>
    /// Pickup of equipment by quality.
    /// </summary>
    public void SetPicks()
    {
        save.Save();
    }

    /// <summary>
    /// The boxes the panel ticks are the qualities hang-up sells and decomposes (a ticked box is a
    /// false flag): each flag is read off the lists.
    /// </summary>
    public void GetSellDecoState()
    {
        save.bWhiteSell = Unticked(save.m_SellList, 0); save.bGreenSell = Unticked(save.m_SellList, 1);
        save.bBlueSell = Unticked(save.m_SellList, 2); save.bPurpleSell = Unticked(save.m_SellList, 3);
        save.bGoldSell = Unticked(save.m_SellList, 4);
        save.bWhiteDeco = Unticked(save.m_DecoList, 0); save.bGreenDeco = Unticked(save.m_DecoList, 1);
        save.bBlueDeco = Unticked(save.m_DecoList, 2); save.bPurpleDeco = Unticked(save.m_DecoList, 3);
        save.bGoldDeco = Unticked(save.m_DecoList, 4);
    }

    private static bool Unticked(List<int> qualities, int quality)
    {
        return !qualities.Contains(quality);
    }
}
