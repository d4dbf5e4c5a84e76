/*
 * Tracks a level goal. The count starts at Helpers.level when the goal is built, and the
 * constructor reads the target level. The parameterless ProgressUpdate feeds the current
 * Helpers.level into the latching int overload.
 */
using UnityEngine;

public class Upgrade : TaskTarget
{
    private int m_alreadyCompleteNumber;
    private int m_completeNumber;
    private string m_targetName = string.Empty;
    public Upgrade(string[] s) : base(s) 
    {
        // Starting from the current level lets Number show real progress before the first update.
        // For example, level 12 toward a target of 20 reads as 12 of 20.
        m_alreadyCompleteNumber = Helpers.level;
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

    public override void ProgressUpdate()
    {
        ProgressUpdate(Helpers.level);
    }

    public override string Target()
    {
        return m_targetName;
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
