/// <summary>
/// Holds one day of the monthly sign-in: its day number, state, activity definition and parsed
/// reward. Init looks up the definition by day number. When m_awardItems splits on commas into at
/// least two parts, it builds the reward PropData from the first two as integers; for example,
/// "1001,5" gives PropData(1001, 5, false). With fewer parts or no definition, m_prop keeps
/// whatever it held before, and SetState changes only the state.
/// </summary>
public class SIID
{
    private int m_order = 0;                        // 签到顺序
    private SignInState_Type m_state;               // 签到状态
    private SignInActivityDef m_data;               // 签到数据
    private PropData m_prop;                        // 奖励道具

    /// <summary>
    /// 签到顺序
    /// </summary>
    public int order { get { return m_order; } }
    /// <summary>
    /// 签到状态
    /// </summary>
    public SignInState_Type state { get { return m_state; } }
    /// <summary>
    /// 签到数据
    /// </summary>
    public SignInActivityDef data { get { return m_data; } }
    /// <summary>
    /// 签到道具
    /// </summary>
    public PropData prop { get { return m_prop; } }

    /*************************************************
	Function: Init
	Description: 初始化
	Return: 
	*************************************************/
    public void Init(int order, SignInState_Type state)
    {
        m_order = order;
        m_state = state;

        m_data = SingleInstance.SingleInstance<SignInActivityDefManager>.instance.GetDataByID(m_order);

        if (m_data != null)
        {
            string[] propValue = m_data.m_awardItems.Split(',');

            if (propValue.Length > 1)
            {
                m_prop = new PropData(int.Parse(propValue[0]), int.Parse(propValue[1]), false);
            }
        }
    }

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
