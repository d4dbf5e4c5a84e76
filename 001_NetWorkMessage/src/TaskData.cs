/// <summary>
/// A task as one NPC sees it: one the NPC gives (the player may accept it there) or one turned in
/// to the NPC (isTurnIn).
/// </summary>
public class TaskData
{
    public Task task;
    public int npcId;

    public TaskData(Task task, int npcId)
    {
        this.task = task;
        this.npcId = npcId;
    }

    public bool isTurnIn
    {
        get { return task.taskState != TaskState.TaskCanGet && task.endNpc == npcId; }
    }
}
