/// <summary>
/// One line of the debug window, with the wall-clock time it was logged.
/// </summary>
public class DebugNodeData
{
    public string m_text;
    public System.DateTime m_time;

    public DebugNodeData(string text)
    {
        m_text = text;
        m_time = System.DateTime.Now;
    }

    public override string ToString()
    {
        return m_time.ToString("HH:mm:ss") + " " + m_text;
    }
}
