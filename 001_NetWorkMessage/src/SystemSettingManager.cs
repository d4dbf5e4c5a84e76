using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the hang-up settings of the logged-in account between sessions: the sell/decompose flags
/// and lists (LocallySaveFile.b*Sell, b*Deco, m_SellList, m_DecoList) and the pickup flags, each
/// stored under the account's name. The settings screen calls the Set* methods before leaving the
/// game; the hang-up panel calls GetSellDecoState when it opens.
/// </summary>
public class SystemSettingManager : SingleInstance<SystemSettingManager>
{
    private const string SellStateKey = "SellState";
    private const string SellsKey = "Sells";
    private const string DecosKey = "Decos";
    private const string PickStateKey = "PickState";
    private const string PicksKey = "Picks";

    private static LocallySaveFile save
    {
        get { return LocallySaveFile.instance; }
    }

    private static string Key(string name)
    {
        return save.account + "_" + name;
    }

    /// <summary>
    /// Sell flags (bits 0-4, white to gold) and decompose flags (bits 5-9).
    /// </summary>
    public void SetSellState()
    {
        bool[] flags = { save.bWhiteSell, save.bGreenSell, save.bBlueSell, save.bPurpleSell, save.bGoldSell,
                         save.bWhiteDeco, save.bGreenDeco, save.bBlueDeco, save.bPurpleDeco, save.bGoldDeco };
        PlayerPrefs.SetInt(Key(SellStateKey), ToBits(flags));
    }

    /// <summary>
    /// The qualities hang-up sells and decomposes, as comma lists.
    /// </summary>
    public void SetSells()
    {
        PlayerPrefs.SetString(Key(SellsKey), string.Join(",", save.m_SellList));
        PlayerPrefs.SetString(Key(DecosKey), string.Join(",", save.m_DecoList));
    }

    /// <summary>
    /// Pickup of drugs, props, money and other drops (bits 0-3).
    /// </summary>
    public void SetPickState()
    {
        PlayerPrefs.SetInt(Key(PickStateKey), ToBits(new bool[] { save.DrugPickup, save.PropPickup, save.MoneyPickup, save.OtherPickup }));
    }

    /// <summary>
    /// Pickup of equipment by quality (bits 0-4, white to gold).
    /// </summary>
    public void SetPicks()
    {
        PlayerPrefs.SetInt(Key(PicksKey), ToBits(new bool[] { save.EquWhitePickup, save.EquGreenPickup, save.EquBluePickup, save.EquPurplePickup, save.EquGoldPickup }));
    }

    /// <summary>
    /// Reads back what the Set* methods stored; an account with nothing stored keeps its values.
    /// </summary>
    public void GetSellDecoState()
    {
        if (PlayerPrefs.HasKey(Key(SellStateKey)))
        {
            int bits = PlayerPrefs.GetInt(Key(SellStateKey));
            save.bWhiteSell = Bit(bits, 0); save.bGreenSell = Bit(bits, 1); save.bBlueSell = Bit(bits, 2);
            save.bPurpleSell = Bit(bits, 3); save.bGoldSell = Bit(bits, 4);
            save.bWhiteDeco = Bit(bits, 5); save.bGreenDeco = Bit(bits, 6); save.bBlueDeco = Bit(bits, 7);
            save.bPurpleDeco = Bit(bits, 8); save.bGoldDeco = Bit(bits, 9);
        }
        if (PlayerPrefs.HasKey(Key(SellsKey)))
        {
            ReadList(PlayerPrefs.GetString(Key(SellsKey)), save.m_SellList);
            ReadList(PlayerPrefs.GetString(Key(DecosKey)), save.m_DecoList);
        }
        if (PlayerPrefs.HasKey(Key(PickStateKey)))
        {
            int bits = PlayerPrefs.GetInt(Key(PickStateKey));
            save.DrugPickup = Bit(bits, 0); save.PropPickup = Bit(bits, 1); save.MoneyPickup = Bit(bits, 2); save.OtherPickup = Bit(bits, 3);
        }
        if (PlayerPrefs.HasKey(Key(PicksKey)))
        {
            int bits = PlayerPrefs.GetInt(Key(PicksKey));
            save.EquWhitePickup = Bit(bits, 0); save.EquGreenPickup = Bit(bits, 1); save.EquBluePickup = Bit(bits, 2);
            save.EquPurplePickup = Bit(bits, 3); save.EquGoldPickup = Bit(bits, 4);
        }
    }

    private static int ToBits(bool[] flags)
    {
        int bits = 0;
        for (int i = 0; i < flags.Length; i++)
            if (flags[i])
                bits |= 1 << i;
        return bits;
    }

    private static bool Bit(int bits, int index)
    {
        return ((bits >> index) & 1) == 1;
    }

    private static void ReadList(string text, List<int> list)
    {
        list.Clear();
        int value;
        foreach (string s in text.Split(','))
            if (int.TryParse(s, out value))
                list.Add(value);
    }
}
