using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Task panel: one TaskItem row per task of the player, accepted ones first, then the ones that
/// can be accepted. Clicking a row closes the panel and carries the task out (Task.Process walks
/// to its NPC or target).
/// </summary>
public class UITask : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UITask";

    private List<TaskItem> m_items;

    void Start()
    {
        name = Name;
        UITaskBroadcastEvent.instance.AddEvent(TaskBroadcast.TaskListChange, Refresh);
        UITaskBroadcastEvent.instance.AddEvent<TaskItem>(TaskBroadcast.TaskItemOnClick, ItemClick);
        InitResource(Name, InitMeshOver);
    }

    protected override void OnDestroy()
    {
        UITaskBroadcastEvent.instance.RemoveEvent(TaskBroadcast.TaskListChange, Refresh);
        UITaskBroadcastEvent.instance.RemoveEvent<TaskItem>(TaskBroadcast.TaskItemOnClick, ItemClick);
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

    private void InitMeshOver(bool b)
    {
        if (b)
        {
            UIEventListener.Get(transform.FindChild(Name + "(Clone)/Close").gameObject).onClick = CloseBtnCallBack;
            m_items = new List<TaskItem>(GetComponentsInChildren<TaskItem>(true));
            Refresh();
        }
    }

    private void Refresh()
    {
        if (m_items == null)
            return;
        List<Task> tasks = new List<Task>(TaskManager.instance.getList);
        tasks.AddRange(TaskManager.instance.getCanList);
        for (int i = 0; i < m_items.Count; i++)
        {
            if (i < tasks.Count)
                m_items[i].Init(tasks[i]);
            else
                m_items[i].Reset();
        }
    }

    private void ItemClick(TaskItem item)
    {
        if (item.task == null)
            return;
        CloseBtnCallBack(null);
        item.task.Process();
    }
}
