/// <summary>
/// Countdown to a moment of server time (seconds), as text.
/// </summary>
public class SystemTimeSpan
{
    private long m_endTime;

    public SystemTimeSpan(long endTime)
    {
        m_endTime = endTime;
    }

    /// <summary> Seconds left, never below 0. </summary>
    public long leftSeconds
    {
        get
        {
            long left = m_endTime - Helpers.serverTime;
            return left > 0 ? left : 0;
        }
    }

    /// <summary> "hh:mm:ss" left; hours do not wrap at a day. </summary>
    public string GetTimeString()
    {
        long left = leftSeconds;
        return string.Format("{0:D2}:{1:D2}:{2:D2}", left / 3600, left / 60 % 60, left % 60);
    }

    /// <summary> The boss list's form: the respawn caption, then the time left. </summary>
    public string GetWorldBossTimeString()
    {
        return Helpers.Language(990303) + GetTimeString();
    }
}
