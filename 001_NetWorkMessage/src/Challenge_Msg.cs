/// <summary>
/// One arena challenge's outcome: m_win above 0 is a win.
/// </summary>
public class Challenge_Msg
{
    public int m_win;
}
