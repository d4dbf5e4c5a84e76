using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Task panel: a tab (TaskButton, named after its Task_Second_Type) per page of the task bar, and
/// one TaskItem row per task of the chosen page (the task's markType), accepted ones first, then
/// the ones that can be accepted. Clicking a row closes the panel and carries the task out
/// (Task.Process walks to its NPC or target).
/// </summary>
public class UITask : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UITask";

    private List<TaskItem> m_items;
    private TaskButton[] m_buttons;
    private CommonEnum.Task_Second_Type m_page = CommonEnum.Task_Second_Type.NoramlMain;

    void Start()
    {
        name = Name;
        UITaskBroadcastEvent.instance.AddEvent(TaskBroadcast.TaskListChange, Refresh);
        UITaskBroadcastEvent.instance.AddEvent<TaskItem>(TaskBroadcast.TaskItemOnClick, ItemClick);
        UITaskBroadcastEvent.instance.AddEvent<TaskButton>(TaskBroadcast.TaskTypeButton, PageClick);
        InitResource(Name, InitMeshOver);
    }

    protected override void OnDestroy()
    {
        UITaskBroadcastEvent.instance.RemoveEvent(TaskBroadcast.TaskListChange, Refresh);
        UITaskBroadcastEvent.instance.RemoveEvent<TaskItem>(TaskBroadcast.TaskItemOnClick, ItemClick);
        UITaskBroadcastEvent.instance.RemoveEvent<TaskButton>(TaskBroadcast.TaskTypeButton, PageClick);
        base.OnDestroy();
    }

    public override void Show()
    {
        base.Show();
        Refresh();
    }

    public void CloseBtnCallBack(GameObject sender)
    {
        UIManager.instance.CloseUI<UITask>(PanelShowStyle.Nomal);
    }

    // Opened from the folded bottom bar, it covers the main screen until closed, which brings the
    // bar's button back.
    public override bool IsShield()
    {
        return true;
    }

    private void InitMeshOver(bool b)
    {
        if (b)
        {
            UIEventListener.Get(transform.FindChild(Name + "(Clone)/Close").gameObject).onClick = CloseBtnCallBack;
            m_items = new List<TaskItem>(GetComponentsInChildren<TaskItem>(true));
            m_buttons = GetComponentsInChildren<TaskButton>(true);
            foreach (TaskButton button in m_buttons)
            {
                button.Init((CommonEnum.Task_Second_Type)int.Parse(button.name));
            }
            Refresh();
        }
    }

    private void Refresh()
    {
        if (m_items == null)
            return;
        // The chosen tab is shown as chosen (and takes no click), the others as usual.
        foreach (TaskButton button in m_buttons)
        {
            if (button.type == m_page)
                button.Disable();
            else
                button.Normal();
        }
        List<Task> tasks = new List<Task>(TaskManager.instance.getList);
        tasks.AddRange(TaskManager.instance.getCanList);
        tasks.RemoveAll(x => x.taskMarkType != m_page);
        for (int i = 0; i < m_items.Count; i++)
        {
            if (i < tasks.Count)
                m_items[i].Init(tasks[i]);
            else
                m_items[i].Reset();
        }
    }

    private void PageClick(TaskButton button)
    {
        m_page = button.type;
        Refresh();
    }

    private void ItemClick(TaskItem item)
    {
        if (item.task == null)
            return;
        CloseBtnCallBack(null);
        item.task.Process();
    }
}
