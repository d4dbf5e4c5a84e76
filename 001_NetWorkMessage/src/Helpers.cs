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
    /// Slots of the bag.
    /// </summary>
    public static int MAX_PACKAGE = 200;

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

    #region client state
    public bool IsApptionDead = false;
    public bool m_isJoykeyPress = false;
    public int batteryValue = 100;
    public int CurrentLines = 0;
    public int LinesMax = 0;
    public int NextLines = 0;
    #endregion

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
