/*
 * Tracks a goal tied to one copy id. The constructor reads the required count and the id,
 * ProgressUpdate latches completion when the reported total reaches the count, and CopyID exposes
 * the id.
 */
using UnityEngine;

public class SpecialCopies : TaskTarget
{
    /// <summary>
    /// 副本ID
    /// </summary>
    private int m_copyId;
    private int m_alreadyCompleteNumber;
    private int m_completeNumber;
    public SpecialCopies(string[] s) : base(s) 
    {
        m_alreadyCompleteNumber = 0;
        // The count comes before the id: {"x","4","1001"} gives a count of 4 and copy id 1001.
        // Extra fields are ignored, and fewer than three fields leave both values at 0.
        if (s.Length >= 3)
        {
            int.TryParse(s[2], out m_copyId);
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

    public int CopyID()
    {
        return m_copyId;
    }
}
