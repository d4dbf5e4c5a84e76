// Stand-in for the platform SDK bridge (sign-in, session tracking, device state): a sign-in service that refuses, so no login succeeds through it; no device reports.
public class AllSDKManager : MonoSingleInstanceDontDestroy<AllSDKManager>
{
    /// <summary>Set by the game while a platform sign-in is under way; none ever completes here.</summary>
    public bool b_IsLogining = false;

    /// <summary>Whether the session-tracking call was made.</summary>
    public bool m_sessionProtected = false;

    /// <summary>Whether the game asked for the battery level; no device answers it.</summary>
    public bool m_batteryAsked = false;

    public void ProtectSessionTracking()
    {
        m_sessionProtected = true;
    }

    /// <summary>Signs out of the platform: nobody is signed in, so only the sign-in flag drops.</summary>
    public void LoginOut()
    {
        b_IsLogining = false;
    }

    public void BatteryState()
    {
        m_batteryAsked = true;
    }
}
