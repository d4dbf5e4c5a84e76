/*
 * Holds an equipment goal with a quality, a target count and a minimum level, read from four
 * config fields. ProgressUpdate recomputes completion on every call instead of keeping it set, so
 * a lower report clears it.
 */
using UnityEngine;

public class EquipmentKit : TaskTarget 
{
    private int m_alreadyCompleteNumber;//已完成的数量
    private int m_completeNumber;

    private int m_quality;//品质

    private int m_minLevel;//最小等级
    private int m_maxLevel;//最大等级

    public EquipmentKit(string[] s): base(s)
    {
        m_alreadyCompleteNumber = 0;
        if (s.Length == 4)
        {
            int.TryParse(s[1], out m_quality);
            int.TryParse(s[2], out m_completeNumber);
            int.TryParse(s[3], out m_minLevel);
        }
    }

    public override void ProgressUpdate(int progress)
    {
        m_alreadyCompleteNumber = progress;

        // Example: with a target of 2, a report of 2 gives complete, and a following report of 1
        // gives not complete.
        m_isComplete = m_alreadyCompleteNumber >= m_completeNumber;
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
