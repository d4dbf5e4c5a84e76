/*
 * Drives one task automatically on a timer that calls AutoProcess. One Start overload takes a
 * given task; the other takes the first task in TaskManager's list, but only if it is a main task.
 * While the task is in progress and automatic movement has ended, AutoProcess calls
 * ImplementTarget once per Start. ImplementTarget then starts fighting or picking, broadcasts jump
 * data, or opens the matching panel. A completable task is processed and the run stops, and any
 * other state also stops it. Stop clears the task, destroys the timer and stops AutoPick.
 */
using UnityEngine;
using SingleInstance;
using UnityCommon;
using RoleAutoAction;

public class TaskAutoProcess : SingleInstance<TaskAutoProcess>
{
    /// <summary>
    /// The task being driven. It is null after Stop, which makes AutoProcess do nothing.
    /// </summary>
    private Task m_task;
    public Task taskTarget
    {
        get { return m_task; }
    }

    /// <summary>
    /// Only one timer exists at a time, because every Start destroys the previous one before
    /// creating another.
    /// </summary>
    private Timer m_timer;

    private bool m_enabled = false;
    public bool enabledTask
    {
        get { return m_enabled; }
    }

    /// <summary>
    /// A null task still destroys the old timer, but it creates no new timer and leaves m_enabled
    /// as it was.
    /// </summary>
    public void Start(Task task)
    {
        m_task = task;

        if (m_timer != null)
        {
            m_timer.Destroy();
        }
        if (m_task != null)
        {
            m_enabled = true;
            m_timer = new Timer(0.05f, float.MaxValue, AutoProcess, null);
        }

        // Cleared so that ImplementTarget runs again for the new task on the next in-progress
        // tick.
        m_processTarget = false;
    }

    /// <summary>
    /// Resumes the first task in TaskManager's list. Only a Main-type task enables the timer; a
    /// task of another type is stored in m_task with no timer.
    /// </summary>
    public void Start()
    {
        if (m_timer != null)
        {
            m_timer.Destroy();
        }

        // On an empty list only the old timer is destroyed, and m_task and m_processTarget keep
        // their previous values.
        if (SingleInstance<TaskManager>.instance.getList.Count > 0)
        {
            m_task = SingleInstance<TaskManager>.instance.getList[0];
            if (m_task != null && m_task.taskMainType == CommonEnum.Task_Type.Main)
            {
                m_enabled = true;
                m_timer = new Timer(0.05f, float.MaxValue, AutoProcess, null);
            }

            m_processTarget = false;
        }
    }

    /// <summary>
    /// Set once ImplementTarget has run for the current task, so later ticks do not reopen panels
    /// or restart actions.
    /// </summary>
    private bool m_processTarget;

    /// <summary>
    /// Timer callback. It does nothing after Stop or when there is no task; otherwise it acts on
    /// the task's current state on each tick.
    /// </summary>
    void AutoProcess()
    {
        if (m_enabled == false) return;
        if (m_task != null)
        {
            switch (m_task.taskState)
            {
                case TaskState.TaskGoing:
                    // For JoinFaction tasks, pathfinding and character movement are stopped on
                    // every tick while the task is in progress.
                    if (m_task.taskType == CommonEnum.Task_Detail_Type.JoinFaction)
                    {
                        SingleInstance<AutoRealize>.instance.StopFindWay();
                        MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.Stop();
                    }
                    // Waits until AutoRealize reports no automatic movement, so the target action
                    // starts only after movement ends, and then runs it just once.
                    if (m_processTarget == false && SingleInstance<AutoRealize>.instance.AutoMoveState == false)
                    {
                        m_processTarget = true;
                        ImplementTarget();
                    }
                    break;
                case TaskState.TaskCanComplete:
                    // Tasks whose definition detail type is 30 skip Process here. Every other task
                    // calls Process, and both paths then stop the automation.
                    if(m_task.def.m_detailType != 30)
                    { 
                        m_task.Process();
                    }
                    Stop();
                    break;
                // Any state other than in progress or completable ends the automation.
                default:
                    Stop();
                    break;
            }
        }
    }

    /// <summary>
    /// Starts the action for the task's detail type. Most panel cases do nothing while UGuideData
    /// reports a guide in progress. Otherwise they close all UI before opening their panel.
    /// </summary>
    void ImplementTarget()
    {
        if (m_task != null)
        {
            switch (m_task.taskType)
            {
                // Opens the NPC talk panel for the task's start NPC. If that NPC is not found
                // nothing happens, and because m_processTarget is already set, it is not retried.
                case CommonEnum.Task_Detail_Type.IntoCopy:
                    {
                        var npc = SingleInstance<NpcManager>.instance.Find(m_task.startNpc);
                        if (npc != null)
                        {
                            SingleInstance<NpcManager>.instance.CurrentNpc = npc;
                            SingleInstance<UIManager>.instance.OpenUI<UINpcTalk>(PanelShowStyle.Nomal);
                        }
                    }
                    break;
                // Cases that only break leave the timer running. AutoProcess keeps ticking until
                // the task state changes, without calling ImplementTarget again.
                case CommonEnum.Task_Detail_Type.Talk:
                    break;
                // Kill and Collection tasks share one branch that starts automatic fighting.
                case CommonEnum.Task_Detail_Type.Kill:
                case CommonEnum.Task_Detail_Type.Collection:
                    {
                        //打怪
                        SingleInstance<AutoRealize>.instance.BeginAutoFight(true, 15);
                    }
                    break;
                case CommonEnum.Task_Detail_Type.Pick:
                    // AutoPick runs its own timer, which Stop below ends again.
                    SingleInstance<AutoPick>.instance.Start();
                    break;
                case CommonEnum.Task_Detail_Type.Guide:
                    
                    break;
                // These three types only broadcast the task definition's jump data through
                // JumpTaskRefresh.
                case CommonEnum.Task_Detail_Type.Upgrade:
				case CommonEnum.Task_Detail_Type.ScenarioCopy:
				case CommonEnum.Task_Detail_Type.EquipmentKit:
                    SingleInstance<UITaskBroadcastEvent>.instance.OnEvent<string>(TaskBroadcast.JumpTaskRefresh, m_task.def.m_taskjump);
                     
                    break;
                // Runs only when no camp is chosen (camp ID 0). It sends the BottomBtns event with
                // false and a callback that opens the camp selection panel.
                case CommonEnum.Task_Detail_Type.JoinCamp:
                    if (!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
                    {
                        if (SingleInstance<CampManager>.instance.m_campID == 0)
                        {
                            SingleInstance<UIManager>.instance.CloseAllUI();
                            SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, delegate()
                            {
                                SingleInstance<UIManager>.instance.OpenUI<UISeleteCamp>(PanelShowStyle.CenterScaleBigNomal);
                            });
                        }
                    }
                    break;
                case CommonEnum.Task_Detail_Type.LearnVoluntarySkill:
                    if (!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
                    {
                        SingleInstance<UIManager>.instance.CloseAllUI();
                        SingleInstance<UIManager>.instance.OpenUI<UISkill>(PanelShowStyle.CenterScaleBigNomal).SetType(SkillType.Actively);
                    }
                    break;
                case CommonEnum.Task_Detail_Type.StrengthenEquipment:
                    if (!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
                    {
                        SingleInstance<UIManager>.instance.CloseAllUI();
                        // UIForge serves four task types, and each case passes a different number
                        // to ShowThisPanel.
                        SingleInstance<UIManager>.instance.OpenUI<UIForge>(PanelShowStyle.CenterScaleBigNomal).ShowThisPanel(1);
                    }
                    break;
                case CommonEnum.Task_Detail_Type.RefineEquipment:
                    if (!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
                    {
                        SingleInstance<UIManager>.instance.CloseAllUI();
                        SingleInstance<UIManager>.instance.OpenUI<UIForge>(PanelShowStyle.CenterScaleBigNomal).ShowThisPanel(2);
                    }
                    break;
                case CommonEnum.Task_Detail_Type.Arena:
                    if (!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
                    {
                        SingleInstance<UIManager>.instance.CloseAllUI();
                        SingleInstance<UIManager>.instance.OpenUI<UIArena>(PanelShowStyle.CenterScaleBigNomal);
                    }
                    break;
                case CommonEnum.Task_Detail_Type.SyntheticGem:
                    if (!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
                    {
                        SingleInstance<UIManager>.instance.CloseAllUI();
                        SingleInstance<UIManager>.instance.OpenUI<UIForge>(PanelShowStyle.CenterScaleBigNomal).ShowThisPanel(4);
                    }
                    break;
                case CommonEnum.Task_Detail_Type.MosaicGem:
                    if (!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
                    {
                        SingleInstance<UIManager>.instance.CloseAllUI();
                        SingleInstance<UIManager>.instance.OpenUI<UIForge>(PanelShowStyle.CenterScaleBigNomal).ShowThisPanel(3);
                    }
                    break;
                case CommonEnum.Task_Detail_Type.LearnPassiveSkill:
                    if (!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
                    {
                        SingleInstance<UIManager>.instance.CloseAllUI();
                        SingleInstance<UIManager>.instance.OpenUI<UISkill>(PanelShowStyle.CenterScaleBigNomal).SetType(SkillType.Passivity);
                    }
                    break;
                case CommonEnum.Task_Detail_Type.FinishDailyTask:
                    break;
                case CommonEnum.Task_Detail_Type.TrainingWing:
                    if (!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
                    {
                        SingleInstance<UIManager>.instance.CloseAllUI();
                        SingleInstance<UIManager>.instance.OpenUI<UIWing>(PanelShowStyle.CenterScaleBigNomal);
                    }
                    break;
                case CommonEnum.Task_Detail_Type.ExpCopy:
                    if (!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
                    {
                        SingleInstance<UIManager>.instance.CloseAllUI();
                        SingleInstance<UIManager>.instance.OpenUI<UICopy>(PanelShowStyle.CenterScaleBigNomal).SetCommand("3");
                    }
                    break;
                case CommonEnum.Task_Detail_Type.CityOfSky:
                    break;
                case CommonEnum.Task_Detail_Type.Dreamland:
                    if (!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
                    {
                        SingleInstance<UIManager>.instance.CloseAllUI();
                        SingleInstance<UIManager>.instance.OpenUI<UIDreamland>(PanelShowStyle.CenterScaleBigNomal).SetCommand("0");
                    }
                    break;
                case CommonEnum.Task_Detail_Type.UnknownDarkTemple:
                    break;
                case CommonEnum.Task_Detail_Type.Boss:
                    break;
                case CommonEnum.Task_Detail_Type.ClimbTheTower:
                    if (!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
                    {
                        SingleInstance<UIManager>.instance.CloseAllUI();
                        SingleInstance<UIManager>.instance.OpenUI<UIEndlessPurgatory>(PanelShowStyle.CenterScaleBigNomal);
                    }
                    break;
                // As with JoinCamp, the guild panel opens only when the player has no league (ID
                // 0).
                case CommonEnum.Task_Detail_Type.JoinFaction:
                    if (!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
                    {
                        if (SingleInstance<GuildInfo>.instance.m_leagueId == 0)
                        {
                            SingleInstance<UIManager>.instance.CloseAllUI();
                            SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, delegate()
                            {
                                SingleInstance<UIManager>.instance.OpenUI<UIGuild>(PanelShowStyle.CenterScaleBigNomal);
                            });
                        }
                    }
                    // Stop runs even when a guide is active or a league already exists, so
                    // JoinFaction automation ends after this single attempt.
                    Stop();
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Does nothing unless the automation is enabled, so repeated calls have no effect. Clearing
    /// m_task makes any later AutoProcess tick return early.
    /// </summary>
    public void Stop()
    {
        if (m_enabled)
        {
            m_enabled = false;
            m_task = null;
            if (m_timer != null)
            {
                m_timer.Destroy();
            }
            // Automatic picking started by a Pick task ends together with the task automation.
            SingleInstance<AutoPick>.instance.Stop();
        }
    }
}
