/*
 * Drives a task panel with three tabs (Main, Feeder shown as "Branch", Daily shown as "Everyday")
 * that fills a fixed array of MainTaskItem rows with the tasks of the chosen type. Awake
 * subscribes to task broadcast and route events, and OnDestroy removes exactly the same handlers.
 * A tab click goes through SetToggle, which stores the type in m_CurrentType and calls Refresh.
 * Refresh rebuilds the rows through SetTypeList, then reuses the returned list to check whether
 * any Feeder or Daily tasks exist and shows or hides those tabs.
 */
using UnityEngine;
using SingleInstance;
using System.Collections.Generic;
using CommonEnum;

public class MissionInterFace : MonoBehaviour {

	[SerializeField] private UIPanel m_panel ;
	[SerializeField] private MainTaskItem[] m_list ;
	private Task_Type m_CurrentType = Task_Type.Main ;

	[SerializeField] protected UIToggle m_Main ;
	[SerializeField] protected UIToggle m_Branch ;
	[SerializeField] protected UIToggle m_Everyday ;

	void Awake () {
		UITaskBroadcastEvent.instance.AddEvent ( TaskBroadcast.TaskListChange , Refresh ) ;
		UITaskBroadcastEvent.instance.AddEvent<Task> ( TaskBroadcast.TargetNumberChange , TargetNumberChange ) ;

		UIEventManager.instance.AddEvent(UIEventEnum.TaskFindWayBreakOff, TaskAutoRoute.instance.AutoRouteBreak);
		UIEventManager.instance.AddEvent(UIEventEnum.TaskFindWayFinish, TaskAutoRoute.instance.AutoRouteFinish);
    }

    void Start() {
		Refresh () ;
		UIEventListener.Get(m_Main.gameObject).onClick += MainBtnCallBack;
		UIEventListener.Get(m_Branch.gameObject).onClick += BranchBtnCallBack;
		UIEventListener.Get(m_Everyday.gameObject).onClick += EverydayBtnCallBack;
        MainBtnCallBack(m_Main.gameObject);
    }

    void OnDestroy () {
		// These removals pair one-to-one with the subscriptions in Awake, so the shared event
		// objects no longer hold handlers pointing at this destroyed component.
		UITaskBroadcastEvent.instance.RemoveEvent ( TaskBroadcast.TaskListChange , Refresh ) ;
		UITaskBroadcastEvent.instance.RemoveEvent<Task> ( TaskBroadcast.TargetNumberChange , TargetNumberChange ) ;

		UIEventManager.instance.RemoveEvent(UIEventEnum.TaskFindWayBreakOff, TaskAutoRoute.instance.AutoRouteBreak);
		UIEventManager.instance.RemoveEvent(UIEventEnum.TaskFindWayFinish, TaskAutoRoute.instance.AutoRouteFinish);
        UIEventListener.Get(m_Main.gameObject).onClick -= MainBtnCallBack;
		UIEventListener.Get(m_Branch.gameObject).onClick -= BranchBtnCallBack;
		UIEventListener.Get(m_Everyday.gameObject).onClick -= EverydayBtnCallBack;
	}

	[ContextMenu("Exe")]
	void Refresh () {
		// SetTypeList fills every row as a side effect; the returned list is used here only for
		// its Count.
		List<Task> type_List = SetTypeList ( m_CurrentType ) ;

		// This takes the smaller of the task count and the row count, e.g. 5 tasks and 3 rows
		// gives 3. The scroll view is reset only when at least one row is filled.
		int count = type_List.Count >= m_list.Length ? m_list.Length : type_List.Count;
		if ( count > 0 ) {
			UIScrollView _scroll = m_panel.GetComponent<UIScrollView> () ;
			if ( _scroll != null )
				_scroll.ResetPosition();
		}
		// GetTypeList clears type_List before refilling it, so each check sees only that type's
		// tasks.
		GetTypeList ( Task_Type.Feeder, ref type_List);
		m_BranchObject.SetActive(type_List.Count >0);
		GetTypeList ( Task_Type.Daily, ref type_List);
		m_EverydayObject.SetActive(type_List.Count > 0);
	}

	void TargetNumberChange ( Task task ) {
		// Every row gets the task, whatever its type.
		for ( int i = 0 ; i < m_list.Length ; i ++ ) {
			m_list[i].Change ( task ) ;
		}
	}

	void MainBtnCallBack(GameObject sender)
	{
		SetToggle ( m_Main ) ;
	}

	void BranchBtnCallBack(GameObject sender)
	{
		SetToggle ( m_Branch ) ;
	}


	void EverydayBtnCallBack(GameObject sender)
	{
		SetToggle ( m_Everyday ) ;
	}

	[SerializeField]
	private GameObject m_MainObject ;
	[SerializeField]
	private GameObject m_BranchObject ;
	[SerializeField]
	private GameObject m_EverydayObject ;

	void SetToggle ( UIToggle toggle ) {
		// All three backgrounds are turned on first, so only the selected tab ends up with its
		// background hidden.
		m_Main.transform.FindChild("Background").gameObject.SetActive(true);
		m_Branch.transform.FindChild("Background").gameObject.SetActive(true);
		m_Everyday.transform.FindChild("Background").gameObject.SetActive(true);

        toggle.transform.FindChild("Background").gameObject.SetActive(false);

        // Tabs are matched by GameObject name, so the three toggles need distinct names; if names
        // collide, the first matching branch wins.
        if (m_Main.name.Equals(toggle.name))
        {
            m_Main.Set(true);
            m_CurrentType = Task_Type.Main;
            Refresh();
        }
        else if (m_Branch.name.Equals(toggle.name))
        {
            m_Branch.Set(true);
            m_CurrentType = Task_Type.Feeder;
			Refresh();
		}
		else if ( m_Everyday.name.Equals (toggle.name)) {
			m_Everyday.Set(true);
            m_CurrentType = Task_Type.Daily;
			Refresh () ;
		}
	}

	/// <summary>
	/// 得到类型列表
	/// </summary>
	void GetTypeList ( Task_Type type , ref List<Task> list)
	{
		List<Task> taskList = TaskManager.instance.getList;
		List<Task> canList = TaskManager.instance.getCanList;
		// The caller's list is emptied first; tasks from getList come before tasks from
		// getCanList. A task present in both lists is added twice.
		list.Clear ();
		
		foreach ( Task task in taskList  )
		{
			if ( task.taskMainType.Equals ( type ) ) {
				list.Add ( task );
			}
		}
		foreach ( Task task in canList )
		{
			if ( task.taskMainType.Equals ( type ) ) {
				list.Add ( task );
			}
		}
	}

	List<Task> SetTypeList ( Task_Type _type) {

		List<Task> taskList = TaskManager.instance.getList;
		List<Task> canList = TaskManager.instance.getCanList;
		List<Task> type_List = new List<Task>() ;

		taskList.ForEach ( (x) => {
			if ( x.taskMainType == _type ) type_List.Add ( x ) ;
		});
		canList.ForEach ( (x) => {
			if ( x.taskMainType == _type ) type_List.Add ( x ) ;
		});

		// This first task is passed to every row, but only when it is of type Main; otherwise rows
		// get null.
		Task list_1st = taskList.Count > 0 && taskList[0].taskMainType == Task_Type.Main ? taskList[0] : null;

		for ( int i = 0 ; i < m_list.Length ; i ++ ) {
			// Tasks past m_list.Length get no row, and rows past the task count are reset.
			if ( i < type_List.Count ) {
				m_list[i].Init ( type_List[i] ,list_1st ) ;
			}
			else{
				m_list[i].Reset() ;
			}
		}
		if (taskList.Count > 0)
		{
			// This reordering runs after the rows are initialized, so it changes only the returned
			// list. With [A,B,C] and A first in getList, the result is [B,C,A]. If that task is
			// not of the current type, Remove finds nothing and Add appends it, so Count grows by
			// one.
			if (taskList[0].def.m_detailType.Equals(6))
			{
				type_List.Remove(taskList[0]);
				type_List.Add(taskList[0]);
			}
		}

		return type_List ;
	}
}
