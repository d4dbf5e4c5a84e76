// Stand-in for the iOS device-info plug-in: this machine has no advertising identifier, so IDFA is empty.
public class IOSDevInfo
{
    public string IDFA = string.Empty;
}
