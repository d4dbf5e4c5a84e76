/*
 * Completes once the player has joined a camp. The parameterless ProgressUpdate passes
 * CampManager's camp ID on, and any positive value sets completion for good. Zero or a negative ID
 * leaves the goal incomplete.
 */
using UnityEngine;
using SingleInstance;

public class CampTarget : TaskTarget
{
    public CampTarget(string[] s)
        : base(s)
    {
         
    }

    public override void ProgressUpdate(int progress)
    {
        if (m_isComplete)
        {
            return;
        }
        if (progress > 0)
        {
            m_isComplete = true;
        }
    }

    public override void ProgressUpdate()
    {
        ProgressUpdate(SingleInstance<CampManager>.instance.m_campID);
    }

    public override string Target()
    {
        return string.Empty;
    }
}
