/*
 * Holds a count goal for this task type. The constructor takes the target from s[1] only when
 * exactly two fields are given. ProgressUpdate stores each reported total and marks completion
 * once the total reaches the target.
 */
using UnityEngine;

public class CityOfSky : TaskTarget
{
    private int m_alreadyCompleteNumber;//已完成的数量
    private int m_completeNumber;

    public CityOfSky(string[] s): base(s)
    {
        m_alreadyCompleteNumber = 0;
        if (s.Length == 2)
        {
            int.TryParse(s[1], out m_completeNumber);
        }
    }

    public override void ProgressUpdate(int progress)
    {
        // A finished target ignores all further reports.
        if (m_isComplete) return;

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
