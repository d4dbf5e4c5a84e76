using UnityEngine;

/// <summary>
/// Measures game time passed since it was made or last reset.
/// </summary>
public class TimeCounter
{
    private float m_startTime;

    public TimeCounter()
    {
        ResetCounter();
    }

    public void ResetCounter()
    {
        m_startTime = Time.time;
    }

    public float GetPassTime()
    {
        return Time.time - m_startTime;
    }
}
