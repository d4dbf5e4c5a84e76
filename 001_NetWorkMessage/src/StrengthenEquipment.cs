/*
 * Tracks a count goal for the StrengthenEquipment task type. The constructor reads the target, and
 * ProgressUpdate stores each reported total and marks completion once it reaches the target,
 * ignoring later calls.
 */
using UnityEngine;

public class StrengthenEquipment : TaskTarget
{
    private int m_alreadyCompleteNumber;
    private int m_completeNumber;
    public StrengthenEquipment(string[] s) : base(s)
    {
        m_alreadyCompleteNumber = 0;
        // Only two fields set the target: {"x","5"} gives 5. Otherwise it stays 0, so any
        // non-negative progress completes the goal.
        if (s.Length == 2)
        {
            int.TryParse(s[1], out m_completeNumber);
        }
    }

    public override void ProgressUpdate(int progress)
    {
        if (!m_isComplete)
        {
            m_alreadyCompleteNumber = progress;
            if (m_alreadyCompleteNumber >= m_completeNumber)
            {
                m_isComplete = true;
            }
        }
    }

    public override void ImplementTaskTarget(Task task) { }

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
