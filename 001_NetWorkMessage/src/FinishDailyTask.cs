/*
 * Holds a goal for finishing daily tasks. Three config fields give the target count in s[1] and an
 * NPC id in s[2]. ProgressUpdate keeps the latest reported total and sets completion for good once
 * that total reaches the target.
 */
using UnityEngine;

public class FinishDailyTask : TaskTarget
{
    private int m_alreadyCompleteNumber;//已完成的数量
    private int m_completeNumber;

    private int m_npcId;

    public FinishDailyTask(string[] s): base(s)
    {
        m_alreadyCompleteNumber = 0;
        if (s.Length == 3)
        {
            int.TryParse(s[1], out m_completeNumber);
            int.TryParse(s[2], out m_npcId);
        }
    }

    public override void ProgressUpdate(int progress)
    {
        // After completion further reports are ignored, so Number() stays at the value that
        // completed the goal.
        if (m_isComplete)
        {
            return;
        }

        m_alreadyCompleteNumber = progress;

        if (m_alreadyCompleteNumber >= m_completeNumber)
        {
            m_isComplete = true;
        }
    }

    public override void ImplementTaskTarget(Task task)
    {
        
    }

    public override string Target()
    {
        return string.Empty;
    }

    public override int Count()
    {
        return m_completeNumber;
    }

    public override int Number()
    {
        return m_alreadyCompleteNumber;
    }
}
