using UnityEngine;
using Xunit;
using static MainUITests;
using static ServerHost;

public class TasksTests
{
    static TaskManager Tasks { get { return TaskManager.instance; } }

    static void Npcs()
    {
        Push("gs2c_look_info_npc", "{'id':5001,'npc_data_id':10001,'pos_x':10000,'pos_y':10000,'pos_z':0}");
        Push("gs2c_look_info_npc", "{'id':5002,'npc_data_id':10002,'pos_x':12000,'pos_y':9000,'pos_z':0}");
    }

    static void WaitForTalk(string npcName)
    {
        WaitFor(() => Find("UINPCTalk(Clone)/Title") != null && Label("UINPCTalk(Clone)/Title") == npcName);
        Assert.Equal(npcName, Label("UINPCTalk(Clone)/Title"));
    }

    [Fact]
    public void TaskListNpcTalkAcceptAndTurnIn()
    {
        EnterGame();
        Npcs();
        Assert.Equal(Helpers.Language(800001), Label("List/Button/Name"));

        // The task walks to its giver, whose dialog shows the task with its accept button.
        Click("List/Button");
        WaitForTalk(Helpers.Language(8900001));
        Assert.Equal(Helpers.Language(830001), Label("TaskNpc/Task/Talk"));
        Assert.Equal(Helpers.Language(Define.ID_Task_ReceiveTaskText), Label("TaskNpc/Task/Button/Label"));
        Click("TaskNpc/Task/Button");
        Assert.Equal("{\"task_id\":100001}", Request("c2gs_accept_task"));

        // A talk task is done once taken: the main task walks on to the NPC it is turned in to.
        Push("gs2c_accept_task", "{'task_id':100001}");
        Assert.Equal(TaskState.TaskCanComplete, Tasks.GetTask(100001).taskState);
        WaitForTalk(Helpers.Language(8900002));
        Assert.Equal(Helpers.Language(Define.ID_Task_CompleteTask), Label("TaskNpc/Task/Button/Label"));
        Click("TaskNpc/Task/Button");
        Assert.Equal("{\"task_id\":100001}", Request("c2gs_complete_task"));

        Push("gs2c_complete_task", "{'task_id':100001}");
        Assert.True(Tasks.IsCompleteTask(100001));
        Assert.Equal(Helpers.Language(800002), Label("List/Button/Name"));
    }

    [Fact]
    public void KillCollectAndTurnInTargetsCountUp()
    {
        EnterGame();
        Push("gs2c_task_list", "{'tasks':[{'task_id':100002,'progress':3}],'complete_ids':[100001]}");
        Assert.Contains("要完成5次才能完成任务（3/5）", Label("List/Button/Target"));
        Push("gs2c_task_progress", "{'task_id':100002,'progress':5}");
        Assert.Equal(TaskState.TaskCanComplete, Tasks.GetTask(100002).taskState);

        Push("gs2c_task_list", "{'tasks':[{'task_id':100003,'progress':0},{'task_id':100004,'progress':0}],'complete_ids':[100001,100002]}");
        // Items coming into the bag count for collect and hand-in targets of that item.
        Tasks.BagItemChange(20000002, 2);
        Assert.Equal(2, Tasks.GetTask(100003).taskTarget.Number());
        Assert.Equal(TaskState.TaskGoing, Tasks.GetTask(100003).taskState);
        Tasks.BagItemChange(20000002, 1);
        Assert.Equal(TaskState.TaskCanComplete, Tasks.GetTask(100003).taskState);

        Tasks.BagItemChange(20000001, 2);
        Assert.Equal(TaskState.TaskCanComplete, Tasks.GetTask(100004).taskState);
        // Handing the items back makes the hand-in target fall short again.
        Tasks.BagItemChange(20000001, -1);
        Assert.Equal(TaskState.TaskGoing, Tasks.GetTask(100004).taskState);
    }

    [Fact]
    public void TaskJumpListOpensItsPanel()
    {
        EnterGame();
        Push("gs2c_task_list", "{'tasks':[{'task_id':100005,'progress':1}],'complete_ids':[]}");
        Tasks.GetTask(100005).Process();
        Until(() => Find("TaskJump/Control/Scroll/Grid/Item") != null);
        Assert.Equal(Helpers.Language(850101), Label("TaskJump/Control/Scroll/Grid/Item/Label"));
        Click("TaskJump/Control/Scroll/Grid/Item");
        Until(() => UIManager.instance.GetUI<UIForge>() != null);
        Assert.Null(Find("TaskJump/Control"));
        // The treasure hunt's entry asks the server for the hunt.
        Tasks.GetTask(100005).Process();
        Until(() => Find("TaskJump/Control/Scroll/Grid/Item1") != null);
        Assert.Equal(Helpers.Language(910048), Label("TaskJump/Control/Scroll/Grid/Item1/Label"));
        Click("TaskJump/Control/Scroll/Grid/Item1");
        Assert.Equal("{}", Request("c2gs_treasure_hunt_init"));
    }

    static void Going(int taskId)
    {
        Push("gs2c_task_list", "{'tasks':[{'task_id':" + taskId + ",'progress':0}],'complete_ids':[]}");
        // The tasks pushed are side (Feeder) tasks, listed on the side tab.
        Click("MissionInterFace/Branch");
        Click("List/Button");
    }

    [Fact]
    public void CampAndCopyTargetsOpenTheirWindowsFromTheList()
    {
        EnterGame();
        Npcs();
        Push("gs2c_all_copy_cd_info", "{'copy_cd_infos':[]}");
        // The main tab lists the main tasks only, not a side task taken.
        Push("gs2c_task_list", "{'tasks':[{'task_id':100007,'progress':0}],'complete_ids':[]}");
        Click("MissionInterFace/Main");
        Assert.Equal(Helpers.Language(800001), Label("List/Button/Name"));
        // A player with no camp is offered the camp choice.
        Going(100007);
        Until(() => Find("UISeleteCamp(Clone)/Close") != null);
        Click("UISeleteCamp(Clone)/Close");

        // The exp copy target opens the copies.
        Going(100009);
        Until(() => Find("UICopy(Clone)/Close") != null);
        Click("UICopy(Clone)/Close");

        // The scenario copy target offers its jump, which opens the copies.
        Going(100010);
        Until(() => Find("TaskJump/Control/Scroll/Grid/Item") != null);
        Assert.Equal(Helpers.Language(960304), Label("TaskJump/Control/Scroll/Grid/Item/Label"));
        Click("TaskJump/Control/Scroll/Grid/Item");
        Until(() => Find("UICopy(Clone)/Close") != null);
        Click("UICopy(Clone)/Close");

        // The special copy target walks to its NPC, whose talk shows the task.
        Going(100011);
        WaitForTalk(Helpers.Language(8900001));
        Assert.Equal(Helpers.Language(800111), Label("TaskNpc/Task/Name"));
    }

    [Fact]
    public void APickTargetGathersAndADarkTempleTargetIsTurnedIn()
    {
        EnterGame();
        Npcs();
        Push("gs2c_look_info_npc", "{'id':5003,'npc_data_id':10003,'pos_x':8000,'pos_y':8000,'pos_z':0}");
        // The pick target walks to the gather point, and auto pick gathers it.
        Going(100008);
        WaitFor(() => Sent("c2gs_gather"));
        Assert.True(AutoPick.instance.enabled);
        Assert.Equal("{\"npc_id\":5003}", Request("c2gs_gather"));
        // Auto pick stopped while gathering (the joystick moved): the bar breaks off, nothing is gathered.
        WaitFor(() => CommonProgressControl.instance.progressActive);
        AutoPick.instance.Stop();
        Assert.False(CommonProgressControl.instance.progressActive);
        Assert.False(Sent("c2gs_gather"));

        // The dark temple target walks to the temple; once the server counts it, the task goes back
        // to its NPC to be turned in.
        Going(100012);
        WaitFor(() => TaskAutoProcess.instance.taskTarget == Tasks.GetTask(100012));
        Push("gs2c_task_progress", "{'task_id':100012,'progress':1}");
        WaitForTalk(Helpers.Language(8900001));
        Assert.Equal(Helpers.Language(Define.ID_Task_CompleteTask), Label("TaskNpc/Task/Button/Label"));
    }

    [Fact]
    public void AcceptableTasksFollowEarlierTasksAndLevel()
    {
        EnterGame();
        Assert.Contains(Tasks.GetTask(100001), Tasks.getCanList);
        Assert.DoesNotContain(Tasks.GetTask(100002), Tasks.getCanList);
        Assert.DoesNotContain(Tasks.GetTask(100006), Tasks.getCanList);

        Push("gs2c_complete_task", "{'task_id':100001}");
        Assert.Contains(Tasks.GetTask(100002), Tasks.getCanList);
        Assert.Equal(TaskState.TaskCanGet, Tasks.GetTask(100002).taskState);

        Push("gs2c_player_single_property", "{'type':1,'value':10}");
        Assert.Contains(Tasks.GetTask(100006), Tasks.getCanList);
        // NPC 10002 gives the kill task.
        Assert.Single(Tasks.GetTaskListByNpc(10002).FindAll(d => d.task.taskId == 100002));
    }

    [Fact]
    public void TaskWindowTabsShowTheTasksOfTheirPage()
    {
        EnterGame();
        Click("BottomBtn/Butns/Task");
        WaitFor(() => Find("UITask(Clone)/List/1/Name") != null);
        Assert.Equal(Helpers.Language(930201), Label("UITask(Clone)/Tabs/1/Label"));
        Assert.Equal(Helpers.Language(800001), Label("UITask(Clone)/List/1/Name"));
        Click("UITask(Clone)/Tabs/2");
        Assert.Equal(Helpers.Language(800005), Label("UITask(Clone)/List/1/Name"));
        Assert.Equal("任务名称：", Label("UITask(Clone)/List/1/NameDes"));
        Assert.Null(Find("UITask(Clone)/List/2"));
        Assert.NotNull(Find("UITask(Clone)/Tabs/2/Dot"));
        // Closed, it gives the main screen back with the bottom bar's button.
        Click("UITask(Clone)/Close");
        Assert.NotNull(Find("BottomBtn/Open"));
    }

    [Fact]
    public void AnNpcTransportsFromItsTalk()
    {
        EnterGame();
        Npcs();
        Until(() => NpcManager.instance.Find(10002) != null);
        Talk(10002);
        Click("UINPCTalk(Clone)/TopLeft/Npc_Transfer");
        Assert.Equal("[u]NPC 10001", Label("UINPCTalk(Clone)/Transfer/10001/Label"));
        Click("UINPCTalk(Clone)/Transfer/10001");
        Assert.Equal("{\"npc_data_id\":10002,\"npc_id\":5002,\"to_npc_data_id\":10001}", Request("c2gs_pre_transport_by_npc"));
    }

    static void Talk(int npc)
    {
        UICamera.Notify(NpcManager.instance.Find(npc).gameObject, "OnClick", null);
        WaitForTalk(Helpers.Language(8900000 + npc - 10000));
    }

    [Fact]
    public void TheFirstMapsSmithAndMerchantsServeFromTheirTalk()
    {
        EnterGame();
        // The server shows them where the first map places them.
        foreach (int npc in new[] { 10004, 10009 })
        {
            Vector3 at = GameGlobalData.instance.mapData.m_mapData.Get<NpcXmlConfig>().Data[npc].position;
            Push("gs2c_look_info_npc", "{'id':" + (npc - 5000) + ",'npc_data_id':" + npc + ",'pos_x':" + at.x * 100 + ",'pos_y':" + at.z * 100 + ",'pos_z':0}");
        }
        Until(() => NpcManager.instance.Find(10009) != null);

        // The smith opens the forge on the page asked for.
        Helpers.playerData.m_info.m_level = 20;
        Talk(10009);
        Click("UINPCTalk(Clone)/TopLeft/Npc_Inlay");
        WaitFor(() => Find("UIForge(Clone)/Title") != null);
        Assert.Equal(Helpers.Language(40032), Label("UIForge(Clone)/Title"));
        Click("UIForge(Clone)/Close");

        // The weapon merchant picked in the map's NPC list: the role walks to him, and tapped he talks;
        // his shop sells his row's weapons, one a career.
        Click("Map/WorldMap");
        WaitFor(() => Find("Current/NpcList") != null);
        Click("Current/NpcList");
        Click("NpcList/List/Grid/10004");
        WaitFor(() => Vector3.Distance(Object.FindObjectOfType<MainCharacterController>().transform.position, NpcManager.instance.Find(10004).transform.position) < 2f);
        Talk(10004);
        Click("UINPCTalk(Clone)/TopLeft/Npc_Weapon");
        WaitFor(() => Find("UIShop(Clone)/List/Grid/Item3") != null);
        Assert.Equal(Helpers.Language(952045), Label("UIShop(Clone)/Top/Title"));
        Assert.EndsWith("(" + Helpers.Language(20014) + ")", Label("UIShop(Clone)/List/Grid/Item3/Name"));
        Click("UIShop(Clone)/List/Grid/Item3");
        Click("UIShop(Clone)/Right/Sure/Bottom/BuyBtn");
        Assert.Equal("{\"npc_data_id\":10004,\"item_data_id\":10010504,\"num\":1}", Request("c2gs_npc_buy"));
    }
}
