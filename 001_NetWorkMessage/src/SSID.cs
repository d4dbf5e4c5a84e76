/// <summary>
/// Streak reward entry: a PropData whose reward comes from the award string, with serialDays
/// marking the streak day it belongs to. The constructor calls Set with the first two
/// comma-separated values only when the split yields three or more parts. The state changes only
/// through SetState.
/// </summary>
public class SSID : PropData
{
    private int m_serialDays = 0;                   //连续签到天数
    private bool m_sign = false;                    //是否已经签过到
    private SignInState_Type m_state;               //签到状态

    public SSID(int serialDays, string award)
    {
        m_serialDays = serialDays;
        string[] aw = award.Split(',');
        if (aw.Length > 2)
        {
            Set(int.Parse(aw[0]), int.Parse(aw[1]), false);
        }
    }

    /// <summary>
    /// 连续签到天数
    /// </summary>
    public int serialDays { get { return m_serialDays; } }
    /// <summary>
    /// 签到状态
    /// </summary>
    public SignInState_Type state { get { return m_state; } }

    /*************************************************
	Function: SetState
	Description: 设置签到状态
	Return: 
	*************************************************/
    public void SetState(SignInState_Type state)
    {
        m_state = state;
    }
}
