using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs timed tasks (delays, countdowns, repeats); Game steps it at the fixed rate.
/// </summary>
public class TimeTaskManager : SingleInstance<TimeTaskManager>
{
    private List<TimeTask> m_tasks = new List<TimeTask>();

    /// <summary>
    /// fun(param) once, time seconds from now.
    /// </summary>
    public TimeTask AddTask(TimeTask.TimeTaskFun fun, float time, object param = null)
    {
        return Add(new TimeTask(fun, time, 0, null, param));
    }

    /// <summary>
    /// fun(param) every interval seconds for time seconds, then over().
    /// </summary>
    public TimeTask AddTask(TimeTask.TimeTaskFun fun, float time, float interval, System.Action over, object param = null)
    {
        return Add(new TimeTask(fun, time, interval, over, param));
    }

    public void RemoveTask(TimeTask task)
    {
        if (task != null)
        {
            task.Stop();
            m_tasks.Remove(task);
        }
    }

    public void Update()
    {
        float now = Time.time;
        // A copy: tasks may add or remove tasks when they run.
        foreach (TimeTask task in m_tasks.ToArray())
            task.Update(now);
        m_tasks.RemoveAll(t => t.IsDone);
    }

    TimeTask Add(TimeTask task)
    {
        m_tasks.Add(task);
        return task;
    }
}
