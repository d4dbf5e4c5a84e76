/*
 * Tracks a count goal. The constructor reads the target count from the second of exactly two
 * config fields. Each ProgressUpdate stores the reported total rather than adding it, and marks
 * the goal complete once the total reaches the target.
 */
using UnityEngine;

public class Arena : TaskTarget
{
    private int m_alreadyCompleteNumber;//已完成的数量
    private int m_completeNumber;

    public Arena(string[] s): base(s)
    {
        m_alreadyCompleteNumber = 0;
        if (s.Length == 2)
        {
            int.TryParse(s[1], out m_completeNumber);
        }
    }

    public override void ProgressUpdate(int progress)
    {
        if (m_isComplete) return;

        // Example: with a target of 3, a report of 1 and then 3 completes it, and a later report
        // of 2 is ignored.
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
