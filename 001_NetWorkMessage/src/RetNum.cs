/// <summary>
/// Result codes of server replies; 0 is success, as Result_Type.Success.
/// </summary>
public enum RetNum
{
    SUCCESS = 0,
}
