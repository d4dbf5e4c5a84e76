/*
 * Counts collected items toward a target. The display name comes from LanguageManager through a
 * language id. ProgressUpdate stores the reported total and sets completion for good when the
 * total reaches the target count.
 */
using UnityEngine;
using SingleInstance;

public class Collection : TaskTarget
{
    private int m_alreadyCompleteNumber = 0;//已完成的数量
    private int m_completeNumber;
    private int m_objectId;

    public int objectId
    {
        get { return m_objectId; }
    }

    private string m_collectionName = string.Empty;

    public Collection(string[] s)
        : base(s)
    {
        m_alreadyCompleteNumber = 0;
        int nameid = 0;
        // Needs exactly five fields: s[1] is the language id for the name, s[2] the target count
        // and s[3] the object id. With any other count all three stay 0, and the name is looked up
        // with id 0.
        if (s.Length == 5)
        {
            int.TryParse(s[1], out nameid);
            int.TryParse(s[2], out m_completeNumber);
            int.TryParse(s[3], out m_objectId);
        }
        
        m_collectionName = SingleInstance<LanguageManager>.instance.GetValueById(nameid);
    }

    public override void ProgressUpdate(int progress)
    {
        if (m_isComplete) return;

        m_alreadyCompleteNumber = progress;
        if (m_alreadyCompleteNumber >= m_completeNumber)
        {
            m_isComplete = true;
        }

    }

    /// <summary>
    /// Zeroes only the displayed count; m_isComplete is not touched.
    /// </summary>
    public override void Reset()
    {
        m_alreadyCompleteNumber = 0;
    }

    public override void ImplementTaskTarget(Task task)
    {
        
    }

    public override string Target()
    {
        return m_collectionName;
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
