/*
 * Tracks a gathering goal. The constructor reads a language id for the display name, the target
 * count and a dash-separated list of object ids. ProgressUpdate then receives the running total
 * until it reaches the target.
 */
using UnityEngine;
using System.Collections.Generic;
using SingleInstance;

public class Pick : TaskTarget
{
    private int m_alreadyCompleteNumber;
    private int m_completeNumber;
    private List<int> m_objectId;
    private string m_collectionName = string.Empty;
    public Pick(string[] s) : base(s)
    {
        m_objectId = new List<int>();
        m_alreadyCompleteNumber = 0;
        int tempId= 0;
        // With four fields such as {"x","12","5","3-8-"}, the name id is 12, the target is 5 and
        // the ids are [3, 8]. Empty pieces from doubled or trailing dashes are skipped, and after
        // the split, s holds the id pieces.
        if (s.Length == 4)
        {
            int.TryParse(s[1], out tempId);
            int.TryParse(s[2], out m_completeNumber);
            s = s[3].Split('-');
           
            for (int i = 0; i < s.Length; i++)
            {
                if (!string.IsNullOrEmpty(s[i]))
                {
                    // int.Parse throws FormatException on a non-numeric piece, unlike the TryParse
                    // calls above.
                    m_objectId.Add(int.Parse(s[i]));
                }
            }
        }
        // This runs for any field count; with the wrong count, the name is looked up with id 0.
        m_collectionName = SingleInstance<LanguageManager>.instance.GetValueById(tempId);
    }

    /// <summary>
    /// 采集ID(可多个);
    /// </summary>
    public List<int> ojectId
    {
        get 
        {
            return m_objectId;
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

    public override void Reset()
    {
        m_alreadyCompleteNumber = 0;
    }

    public override void ImplementTaskTarget(Task task) { }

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
