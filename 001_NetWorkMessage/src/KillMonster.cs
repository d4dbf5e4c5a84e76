/*
 * Tracks a goal of killing a set number of one monster species. The constructor reads the species
 * and the target count, and ProgressUpdate receives the running total until it reaches the target.
 */
using UnityEngine;

public class KillMonster : TaskTarget 
{
    private int m_species;
    private int m_alreadyCompleteNumber;
    private int m_completeNumber;
    private string m_speciesName = string.Empty;
    public KillMonster(string[] s) : base(s)
    {
        m_alreadyCompleteNumber = 0;
        // Exactly three fields are needed. {"x","7","20"} gives species 7 and a target of 20; any
        // other length leaves both at 0, and the name is then looked up for species 0.
        if (s.Length == 3)
        {
            int.TryParse(s[1], out m_species);
            int.TryParse(s[2], out m_completeNumber);
        }
        m_speciesName = MonsterHelp.MonsterSpeciesName(m_species);
    }

    public int species
    {
        get 
        {
            return m_species;
        }
    }

    public override void ProgressUpdate(int progress)
    {
        if (!m_isComplete)
        {
            // The value replaces the count rather than adding to it. Once the goal is complete,
            // later calls are ignored.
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
        return m_speciesName;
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
