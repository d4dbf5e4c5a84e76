/// <summary>
/// Pop-up of the main player's fighting power after a change. Its view's FightingChange counts the
/// value from the old one to the new one, shows the gain or loss and hides itself a moment later;
/// the panel stays open, so the next change (PlayerData calls ShowFighting again) shows it anew.
/// </summary>
public class UIFightingChange : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIFightingChange";

    private FightingChange m_readout;
    private int m_fight;
    private int m_old;

    void Start()
    {
        name = Name;
        InitResource(Name, InitMeshOver);
    }

    public void ShowFighting(int fight, int oldFight)
    {
        m_fight = fight;
        m_old = oldFight;
        if (m_readout != null)
        {
            m_readout.ShowFight(fight, oldFight);
        }
    }

    private void InitMeshOver(bool b)
    {
        if (b)
        {
            m_readout = GetComponentInChildren<FightingChange>(true);
            m_readout.ShowFight(m_fight, m_old);
        }
    }
}
