/*
 * Sends the character along a task path and reports the outcome. AutoRoute starts pathfinding and
 * stores break and finish callbacks. Whichever of AutoRouteBreak or AutoRouteFinish is called
 * first while the route is enabled runs its callback and disables the route.
 */
using UnityEngine;
using SingleInstance;
using RoleAutoAction;
using UnityCommon;

public class TaskAutoRoute : SingleInstance<TaskAutoRoute>
{
    private System.Action m_break;
    private System.Action m_finish;

    private bool m_enabled = false;
    public bool enabled
    {
        get{ return m_enabled; }
    }

	public void AutoRoute(TaskPath tp, System.Action b, System.Action f)
	{
        // If auto fight is on, BeginAutoFight is called with false before pathfinding starts.
        if (SingleInstance<AutoRealize>.instance.AutoFightState)
        {
            SingleInstance<AutoRealize>.instance.BeginAutoFight(false, 15);
        }
        SingleInstance<AutoRealize>.instance.BeginFindWay(new AutoTarget(tp.transferId, tp.position), null);

        m_break = b;
        m_finish = f;

        m_enabled = true;
	}

    public void AutoRouteBreak()
    {
        // A null callback leaves the route enabled, so the other callback can still fire later.
        if (m_enabled && m_break != null)
        {
            m_enabled = false;

            m_break();
        }
    }

    public void AutoRouteFinish()
    {
        if (m_enabled && m_finish != null)
        {
            m_enabled = false;

            m_finish();
        }
        // Runs whether or not a route was active: when the fly guide step is the current one, it
        // ends the guide.
        if (UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsFlyGuideTager)
        {
            if (UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.CurrentIndex == UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.FlyGuideIndex)
            {
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.OverGuide);
                UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.OverGuide();
            }
        }      
    }
}
