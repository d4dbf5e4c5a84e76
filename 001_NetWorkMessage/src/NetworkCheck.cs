/*
 * Persistent singleton that pumps ActionList every frame and watches heartbeats. Each
 * SendHeartbeat counts one send since the last reply. Once the count passes
 * m_targetHeartbeatCount, one OverTime task is scheduled through TimeTaskManager. ReceiveHeartbeat
 * resets the count, cancels that task and closes the hold-on indicator. If the task fires first,
 * OverTime treats the link as lost.
 */
using UnityEngine;
using SingleInstance;

public class NetworkCheck : MonoSingleInstanceDontDestroy<NetworkCheck>
{
    [SerializeField]
    private int m_targetHeartbeatCount = 4;                      //要发送的链接数目
    /// <summary>
    /// Counting happens only between OpenHeartbeat and CloseHeartbeat.
    /// </summary>
    private bool m_isOpenHeartbeat = false;
    [SerializeField]
    private int m_sendHeartbeatCount = 0;
    [SerializeField]
    private int m_currentCount = 0;
    private TimeTask m_timetask;
    public bool m_HeartChance = false;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        SingleInstance<ActionList>.instance.Update();
	}

    public void InternetReachability()
    {
        // Only the unreachable case acts; carrier data and local network take no action.
        if (Application.internetReachability == NetworkReachability.NotReachable)    //链接不可用
        {
            NetworkHelper.NotReachable();
        }
        else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)    //数据流量
        {
        }
        else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)    //WiFi
        {
        }
    }

    //开启心跳设计 在连接成功时开启
    public void OpenHeartbeat()
    {
        m_isOpenHeartbeat = true;
        m_sendHeartbeatCount = m_currentCount = 0;
    }

    //发送心跳
    public void SendHeartbeat()
    {
        m_sendHeartbeatCount++;
        if (m_isOpenHeartbeat)
        {
            m_currentCount++;
            // With the default of 4, the fifth unanswered send schedules the task with delay
            // argument 3. m_HeartChance then keeps later sends from scheduling a second task.
            if (!m_HeartChance && m_currentCount > m_targetHeartbeatCount)
            {
                m_HeartChance = true;
                m_timetask = SingleInstance<TimeTaskManager>.instance.AddTask(OverTime, 3, null);
            }
        }
    }

    //收到心跳
    public void ReceiveHeartbeat()
    {
        if (m_isOpenHeartbeat)
        {
            m_currentCount = 0;
            if (m_timetask != null)
            {
                SingleInstance<TimeTaskManager>.instance.RemoveTask(m_timetask);
                m_timetask = null;
            }
            NetworkHelper.CloseHoldOn();
            m_HeartChance = false;
        }
    }

    //关闭心跳设计
    public void CloseHeartbeat()
    {
        // Stops counting but leaves any scheduled task in place; Clear removes it.
        m_isOpenHeartbeat = false;
    }

    public void Clear()
    {
        if (m_timetask != null)
        {
            SingleInstance<TimeTaskManager>.instance.RemoveTask(m_timetask);
            m_timetask = null;
        }
    }

    /// <summary>
    /// If a reply arrived before this runs, m_HeartChance is false and nothing happens. Otherwise
    /// it sends one more heartbeat through WinMain, shows the hold-on indicator, logs, calls
    /// EndSendHearttime and restarts counting from zero.
    /// </summary>
    public void OverTime(object o)
    {
        if (m_HeartChance)
        {
            
            MonoSingleInstanceDontDestroy<WinMain>.instance.SendHeart();
            NetworkHelper.OpenHoldOn();
            m_timetask = null;
            m_HeartChance = false;
            Debug.LogError("真正的掉线了, 已发送:" + m_currentCount + "次心跳未收到回复");
            MonoSingleInstanceDontDestroy<WinMain>.instance.EndSendHearttime();
            OpenHeartbeat();
        }
    }
}
