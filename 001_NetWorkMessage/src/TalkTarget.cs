/*
 * A talk goal with no count. Its display name stays empty until endNpcName is set.
 */
using UnityEngine;

public class TalkTarget : TaskTarget
{
    private string m_npcName = string.Empty;

    public TalkTarget(string[] s) : base(s) { }

    public string endNpcName
    {
        set { m_npcName = value; }
    }

    public override string Target()
    {
        return m_npcName;
    }
}
