using UnityEngine;

/// <summary>
/// Whether a touch on the scene (not on a panel) counts: UIManager turns it off while a shielding
/// panel is open, and the guide and NPC talk turn it off while they lead. Both must allow it.
/// </summary>
public class ClickCheck : MonoSingleInstance<ClickCheck>
{
    private bool m_needCheck = true;
    private bool m_check = true;

    public bool NeedCheck
    {
        get { return m_needCheck; }
        set { m_needCheck = value; }
    }

    public void SetCheck(bool check)
    {
        m_check = check;
    }

    /// <summary>
    /// True when scene touches are taken.
    /// </summary>
    public bool CanClick
    {
        get { return m_needCheck && m_check; }
    }
}
