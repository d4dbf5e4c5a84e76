/*
 * Defines the common shape of a task goal and builds the matching kind from config text. Build
 * splits a comma-separated string and picks a goal class by detail type. Each goal then reports a
 * display target, a required count, a current count and a completion flag, which the subclasses
 * set in their ProgressUpdate overrides. The parameterless ProgressUpdate lets a goal fetch its
 * own progress, as TurnItemIn and Upgrade do, while the int overload is fed a value from outside.
 */
using UnityEngine;

public abstract class TaskTarget
{
    /// <summary>
    /// Written by subclasses, usually inside ProgressUpdate, and read through isComplete.
    /// </summary>
    protected bool m_isComplete;
    /// <summary>
    /// 任务目标，可以为空
    /// </summary>
    /// <returns></returns>
    public abstract string Target();
    /// <summary>
    /// The argument is ignored here. The subclasses parse the split fields themselves, reading from
    /// index 1 onward.
    /// </summary>
    public TaskTarget(string[] s)
    {
        m_isComplete = false;
    }
    public bool isComplete
    {
        get { return m_isComplete; }
    }

    /// <summary>
    /// The defaults do nothing and report counts of 0, so a goal with no counter, such as
    /// TalkTarget, only needs to override Target.
    /// </summary>
    public virtual void Reset() { }
    public virtual void ProgressUpdate(int progress) { }
    public virtual void ProgressUpdate() { }
    public virtual void ImplementTaskTarget(Task task)
    {

    }
    public virtual int Count()
    {
        return 0;
    }
    public virtual int Number()
    {
        return 0;
    }

    /// <summary>
    /// Splits s on commas and replaces taskTarget with a new goal of the matching type. For
    /// example, Kill with "x,7,20" yields a KillMonster for species 7 needing 20. A type with no
    /// case leaves taskTarget as it was passed in, and a null s throws before the switch is
    /// reached.
    /// </summary>
    public static void Build(CommonEnum.Task_Detail_Type targetType, string s, ref TaskTarget taskTarget)
    {
        // Empty fields are kept, so "x,,5" yields three entries and the field-count checks in the
        // constructors still line up with the text.
        string[] param = s.Split(',');
        switch (targetType)
        {
            case CommonEnum.Task_Detail_Type.Talk:
                taskTarget = new TalkTarget(param);
                break;
            case CommonEnum.Task_Detail_Type.Kill:
                taskTarget = new KillMonster(param);
                break;
            case CommonEnum.Task_Detail_Type.Collection:
                taskTarget = new Collection(param);
                break;
            case CommonEnum.Task_Detail_Type.Pick:
                taskTarget = new Pick(param);
                break;
            // Guide builds the same Collection class as the Collection type.
            case CommonEnum.Task_Detail_Type.Guide:
                taskTarget = new Collection(param);
                break;
            case CommonEnum.Task_Detail_Type.Upgrade:
                taskTarget = new Upgrade(param);
                break;
            case CommonEnum.Task_Detail_Type.JoinCamp:
                taskTarget = new CampTarget(param);
                break;
            case CommonEnum.Task_Detail_Type.LearnVoluntarySkill:
                taskTarget = new LearnVoluntarySkill(param);
                break;
            case CommonEnum.Task_Detail_Type.StrengthenEquipment:
                taskTarget = new StrengthenEquipment(param);
                break;
            case CommonEnum.Task_Detail_Type.ScenarioCopy:
                taskTarget = new ScenarioCopy(param);
                break;
            case CommonEnum.Task_Detail_Type.RefineEquipment:
                taskTarget = new RefineEquipment(param);
                break;
            case CommonEnum.Task_Detail_Type.Arena:
                taskTarget = new Arena(param);
                break;
            case CommonEnum.Task_Detail_Type.SyntheticGem:
                taskTarget = new SyntheticGem(param);
                break;
            case CommonEnum.Task_Detail_Type.MosaicGem:
                taskTarget = new MosaicGem(param);
                break;
            case CommonEnum.Task_Detail_Type.LearnPassiveSkill:
                taskTarget = new LearnPassiveSkill(param);
                break;
            case CommonEnum.Task_Detail_Type.FinishDailyTask:
                taskTarget = new FinishDailyTask(param);
                break;
            case CommonEnum.Task_Detail_Type.TrainingWing:
                taskTarget = new TrainingWing(param);
                break;
            case CommonEnum.Task_Detail_Type.ExpCopy:
                taskTarget = new ExpCopy(param);
                break;
            case CommonEnum.Task_Detail_Type.CityOfSky:
                taskTarget = new CityOfSky(param);
                break;
            case CommonEnum.Task_Detail_Type.Dreamland:
                taskTarget = new Dreamland(param);
                break;
            case CommonEnum.Task_Detail_Type.UnknownDarkTemple:
                taskTarget = new UnknownDarkTemple(param);
                break;
            case CommonEnum.Task_Detail_Type.Boss:
                taskTarget = new Boss(param);
                break;
            case CommonEnum.Task_Detail_Type.ClimbTheTower:
                taskTarget = new ClimbTheTower(param);
                break;
            case CommonEnum.Task_Detail_Type.JoinFaction:
                taskTarget = new FactionTarget(param);
                break;
            case CommonEnum.Task_Detail_Type.TurnItemIn:
                taskTarget = new TurnItemIn(param);
                break;
            case CommonEnum.Task_Detail_Type.EquipmentKit:
                taskTarget = new EquipmentKit(param);
                break;
            // IntoCopy maps to SpecialCopies, whose fields put the count before the copy id.
            case CommonEnum.Task_Detail_Type.IntoCopy:
                taskTarget = new SpecialCopies(param);
                break;
        }
    }
}
