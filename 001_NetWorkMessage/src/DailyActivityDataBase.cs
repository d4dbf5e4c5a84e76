/// <summary>
/// A daily (timed) activity: the server gives each day's start and end; the activity opens and
/// closes at those times, is listed in ActivityManager.notice from the moment it is announced until
/// it closes, and raises the notice events the daily widgets follow.
/// </summary>
public class DailyActivityDataBase : ActivityDataBase
{
    protected int m_startTime;
    protected int m_endTime = -1;
    private TimeTask m_openTask;
    private TimeTask m_closeTask;

    public DailyActivityDataBase(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.DailyNormal;
    }

    public int startTime
    {
        get { return m_startTime; }
    }

    /// <summary>
    /// End time in server seconds; -1 when the activity has no end.
    /// </summary>
    public int endTime
    {
        get { return m_endTime; }
    }

    /// <summary>
    /// A daily activity is always listed; its state tells whether it runs now.
    /// </summary>
    public override bool isShow
    {
        get { return true; }
    }

    public override void WillOpen(int startTime, int endTime)
    {
        base.WillOpen(startTime, endTime);
        m_startTime = startTime;
        m_endTime = endTime;
        ActivityManager.instance.notice[type] = this;
        UIEventManager.instance.OnEvent(UIEventEnum.ActivityWillOpenNotice, type);
        Schedule(startTime, endTime, Open, Close, ref m_openTask, ref m_closeTask);
    }

    public override void Open()
    {
        base.Open();
        state = ActivityState_Type.Open;
        ActivityManager.instance.notice[type] = this;
        reminder = true;
        UIEventManager.instance.OnEvent(UIEventEnum.ActivityOpenNotice, type);
        UIEventManager.instance.OnEvent(UIEventEnum.ActivityDailyOpen, id);
        UIEventManager.instance.OnEvent(UIEventEnum.ActivityDailyReminder, id);
    }

    public override void Close()
    {
        base.Close();
        state = ActivityState_Type.Close;
        ActivityManager.instance.notice[type] = null;
        reminder = false;
        UIEventManager.instance.OnEvent(UIEventEnum.ActivityCloseNotice, type);
        UIEventManager.instance.OnEvent(UIEventEnum.ActivityDailyClose, id);
        UIEventManager.instance.OnEvent(UIEventEnum.ActivityDailyReminder, id);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        TimeTaskManager.instance.RemoveTask(m_openTask);
        TimeTaskManager.instance.RemoveTask(m_closeTask);
    }

    /// <summary>
    /// Opens now when the start has passed (and the end, -1 for none, has not), or at the start;
    /// closes at the end. The tasks of an earlier announcement are dropped.
    /// </summary>
    public static void Schedule(int startTime, int endTime, System.Action open, System.Action close, ref TimeTask openTask, ref TimeTask closeTask)
    {
        TimeTaskManager.instance.RemoveTask(openTask);
        TimeTaskManager.instance.RemoveTask(closeTask);
        openTask = null;
        closeTask = null;
        long now = Helpers.serverTime;
        if (endTime != -1 && endTime <= now)
        {
            close();
            return;
        }
        if (startTime > now)
        {
            openTask = TimeTaskManager.instance.AddTask(o => open(), startTime - now);
        }
        else
        {
            open();
        }
        if (endTime != -1)
        {
            closeTask = TimeTaskManager.instance.AddTask(o => close(), endTime - now);
        }
    }
}
