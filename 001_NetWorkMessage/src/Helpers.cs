using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Game-wide helpers and the small bits of client state many screens share.
/// </summary>
public class Helpers : SingleInstance<Helpers>
{
    public const int secondOfMinute = 60;
    public const int secondOfhour = 3600;
    public const int secondOfDay = 86400;

    /// <summary>
    /// Text of a language id.
    /// </summary>
    public static string Language(int id)
    {
        return SingleInstance<LanguageManager>.instance.GetValueById(id);
    }

    public string GetLanguageString(int id)
    {
        return Language(id);
    }

    /// <summary>
    /// Server time in seconds.
    /// </summary>
    public static long serverTime
    {
        get { return MonoSingleInstanceDontDestroy<WinMain>.instance.ServerTime / 1000; }
    }

    /// <summary>
    /// Game time in seconds (the engine's frame time).
    /// </summary>
    public static float time
    {
        get { return Time.time; }
    }

    /// <summary>
    /// The start of server time (1970-01-01 00:00 GMT) in the device's time zone: adding
    /// serverTime seconds gives the local date and time.
    /// </summary>
    public static DateTime GMT
    {
        get { return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime(); }
    }

    /// <summary>
    /// The game's global settings (row 1 of the GlobalVariable table).
    /// </summary>
    public static GlobalVariableDef globalVariable
    {
        get { return SingleInstance<GlobalVariableDefManager>.instance.GetDataByID(1); }
    }

    #region client state
    public bool IsApptionDead = false;
    public bool m_isJoykeyPress = false;
    public int batteryValue = 100;
    /// <summary>
    /// Map line the player is on, the map's line count, the line asked for, and each line's load.
    /// </summary>
    public int CurrentLines = 0;
    public int LinesMax = 0;
    public int NextLines = 0;
    public Dictionary<int, int> m_lineStates = new Dictionary<int, int>();
    public bool IsChangeMap = false;
    public bool IsBeginFight = false;
    public bool b_openfirstpay = false;
    public MainCharacterPkPattern MainPkModel;
    public int NpcMapID = 0;
    /// <summary>
    /// Highest level the server allows now.
    /// </summary>
    public int curServerLvLimit = 0;
    /// <summary>
    /// Server ids of the equipped items.
    /// </summary>
    public List<long> equipNum = new List<long>();
    /// <summary>
    /// Level and gold that open each next five bag slots.
    /// </summary>
    public List<int> openBagLv = new List<int>();
    public List<int> openBagGold = new List<int>();
    public PackageLeftMenu CURRENT_PACKAGELEFT;
    public bool IsOpenBookShop = false;
    public bool IsOpenBagShop = false;
    public bool IsCurrentShop = false;
    public bool IsKeepShopScroll = false;
    public bool SandState = false;
    public bool isOpenRechargeRanking = false;
    /// <summary>
    /// Locks chosen in the refining and gem-recast panels, and their maxima.
    /// </summary>
    public int CurrentLockNum = 0;
    public int CurrentLockMax = 0;
    public int CurRecostLockNum = 0;
    public int CurRecostLockMax = 0;
    /// <summary>
    /// Panel a push notification asked to open.
    /// </summary>
    public string pushPanel = string.Empty;
    #endregion

    /// <summary>
    /// A career's name.
    /// </summary>
    public static string GetCareer(CommonEnum.Career_Type career)
    {
        switch (career)
        {
            case CommonEnum.Career_Type.Warrior: return Language(Define.ID_CareerWarrior);
            case CommonEnum.Career_Type.Master: return Language(Define.ID_CareerMaster);
            case CommonEnum.Career_Type.Taoist: return Language(Define.ID_CareerTaoist);
            default: return career.ToString();
        }
    }

    /// <summary>
    /// Name of the career an item is for.
    /// </summary>
    public string GetOccupationString(int career)
    {
        return GetCareer((CommonEnum.Career_Type)career);
    }

    /// <summary>
    /// The text in its quality's colour (NGUI colour tags); also shown on label when one is given.
    /// </summary>
    public string GetStringByQuality(string text, int quality, UILabel label = null)
    {
        string colour;
        switch ((CommonEnum.Item_Quality)quality)
        {
            case CommonEnum.Item_Quality.Green: colour = "00ff00"; break;
            case CommonEnum.Item_Quality.Blue: colour = "00a2ff"; break;
            case CommonEnum.Item_Quality.Purple: colour = "c040ff"; break;
            case CommonEnum.Item_Quality.Gold: colour = "ffc000"; break;
            default: colour = "ffffff"; break;
        }
        string coloured = "[" + colour + "]" + text + "[-]";
        if (label != null)
            label.text = coloured;
        return coloured;
    }

    /// <summary>
    /// Styles a tab's label: the chosen colour for a selected tab, the plain one otherwise; a language
    /// id other than 0 also sets its text.
    /// </summary>
    public void SetLableAttribute(UILabel label, LabelStyle style, int languageId = 0)
    {
        if (languageId != 0)
            label.text = Language(languageId);
        bool selected = style == LabelStyle.TopTabSelect || style == LabelStyle.LeftTabSelect;
        label.color = selected ? Define.LabChoose : Define.LabNoChoose;
    }

    /// <summary>
    /// "a;b;c" to its entries (an empty string gives none).
    /// </summary>
    public string[] NormalDecode(string str)
    {
        if (string.IsNullOrEmpty(str))
            return new string[0];
        return str.Split(';');
    }

    /// <summary>
    /// "1001:5" to its numbers; separator ':' unless given.
    /// </summary>
    public int[] NormalDecodeToInt(string str, char separator = ':')
    {
        if (string.IsNullOrEmpty(str))
            return new int[0];
        string[] parts = str.Split(separator);
        List<int> values = new List<int>();
        foreach (string part in parts)
        {
            if (part.Trim() != string.Empty)
                values.Add(int.Parse(part.Trim()));
        }
        return values.ToArray();
    }

    /// <summary>
    /// An instantiated object's name without the engine's "(Clone)" suffix.
    /// </summary>
    public static string DeleteClone(string name)
    {
        return name.Replace("(Clone)", string.Empty).Trim();
    }

    /// <summary>
    /// Splits num into piles of at most max: count gets the number of piles and the result is the
    /// size of the last one (250 by 99: 3 piles, last 52).
    /// </summary>
    public static int SegNum(int num, int max, out int count)
    {
        if (num <= 0 || max <= 0)
        {
            count = 0;
            return 0;
        }
        count = (num + max - 1) / max;
        return num - (count - 1) * max;
    }
}
