/// <summary>
/// A delayed or repeating call on the game's timed tasks: new Timer(delay, fun) calls fun once;
/// new Timer(interval, time, fun, over) calls fun every interval for time seconds, then over.
/// </summary>
public class Timer
{
    private TimeTask m_task;

    public Timer(float delay, System.Action fun)
    {
        m_task = SingleInstance<TimeTaskManager>.instance.AddTask(o => fun(), delay);
    }

    public Timer(float interval, float time, System.Action fun, System.Action over)
    {
        m_task = SingleInstance<TimeTaskManager>.instance.AddTask(o => fun(), time, interval, over);
    }

    /// <summary>
    /// Stops the timer; its functions are not called any more.
    /// </summary>
    public void Destroy()
    {
        SingleInstance<TimeTaskManager>.instance.RemoveTask(m_task);
    }
}
