using System;

/// <summary>
/// Time conversions the panels show: Unix timestamps and spans in seconds written with Chinese
/// units.
/// </summary>
public static class TimeUtility
{
    private static readonly DateTime s_epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Seconds from 1970-01-01 UTC to the given time.
    /// </summary>
    public static int ToTimestamp(DateTime time)
    {
        return (int)(time.ToUniversalTime() - s_epoch).TotalSeconds;
    }

    /// <summary>
    /// A span as days, hours, minutes and seconds, leading zero units left out (90061 gives
    /// "1天1小时1分1秒", 61 gives "1分1秒"); 0 or less gives "0秒".
    /// </summary>
    public static string TimeToChineseString(long seconds)
    {
        if (seconds <= 0)
            return "0秒";
        long day = seconds / Helpers.secondOfDay;
        long hour = seconds % Helpers.secondOfDay / Helpers.secondOfhour;
        long minute = seconds % Helpers.secondOfhour / Helpers.secondOfMinute;
        long second = seconds % Helpers.secondOfMinute;
        string text = string.Empty;
        if (day > 0)
            text += day + "天";
        if (day > 0 || hour > 0)
            text += hour + "小时";
        if (day > 0 || hour > 0 || minute > 0)
            text += minute + "分";
        return text + second + "秒";
    }

    /// <summary>
    /// The countdown of the sand city push: hours (days counted in), minutes and seconds, always
    /// all three ("25小时0分5秒"); 0 or less counts as 0.
    /// </summary>
    public static string TimeToChineseStringForSandPush(long seconds)
    {
        if (seconds < 0)
            seconds = 0;
        return string.Format("{0}小时{1}分{2}秒", seconds / Helpers.secondOfhour, seconds % Helpers.secondOfhour / Helpers.secondOfMinute, seconds % Helpers.secondOfMinute);
    }
}
