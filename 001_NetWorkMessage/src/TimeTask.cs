using UnityEngine;

/// <summary>
/// A task of TimeTaskManager: calls its function once after its time, or every interval until its
/// time is up and then its end action.
/// </summary>
public class TimeTask
{
    public delegate void TimeTaskFun(object param);

    private TimeTaskFun m_fun;
    private System.Action m_over;
    private object m_param;
    private float m_startTime;
    private float m_time;
    private float m_interval;
    private float m_nextTime;
    private bool m_done;

    /// <param name="interval">0: one call after time; else a call every interval while time lasts</param>
    public TimeTask(TimeTaskFun fun, float time, float interval, System.Action over, object param)
    {
        m_fun = fun;
        m_time = time;
        m_interval = interval;
        m_over = over;
        m_param = param;
        m_startTime = Time.time;
        m_nextTime = m_startTime + (interval > 0 ? interval : time);
    }

    public bool IsDone
    {
        get { return m_done; }
    }

    /// <summary>
    /// Seconds since the task was added.
    /// </summary>
    public float GetPassTime()
    {
        return Time.time - m_startTime;
    }

    /// <summary>
    /// Share of the task's time that has passed, 0 to 1.
    /// </summary>
    public float GetToGetherPer()
    {
        if (m_time <= 0)
            return 1f;
        return Mathf.Clamp01(GetPassTime() / m_time);
    }

    public void Stop()
    {
        m_done = true;
    }

    public void Update(float now)
    {
        if (m_done)
            return;
        if (m_interval <= 0)
        {
            if (now >= m_nextTime)
            {
                m_done = true;
                if (m_fun != null) m_fun(m_param);
            }
            return;
        }
        while (!m_done && now >= m_nextTime && m_nextTime - m_startTime <= m_time)
        {
            m_nextTime += m_interval;
            if (m_fun != null) m_fun(m_param);
        }
        if (!m_done && now - m_startTime >= m_time)
        {
            m_done = true;
            if (m_over != null) m_over();
        }
    }
}
