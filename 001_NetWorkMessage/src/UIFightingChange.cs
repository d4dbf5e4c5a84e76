using UnityEngine;

/// <summary>
/// Pop-up of the main player's fighting power after a change: the new value and the gain or loss,
/// closing itself a moment later (a new change restarts the wait).
/// </summary>
public class UIFightingChange : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIFightingChange";
    private const float ShowTime = 2f;

    private int m_fight;
    private int m_change;

    void Start()
    {
        name = Name;
        InitResource(Name, InitMeshOver);
    }

    public void ShowFighting(int fight, int oldFight)
    {
        m_fight = fight;
        m_change = fight - oldFight;
        if (m_setOver)
        {
            Refresh();
        }
        CancelInvoke("Close");
        Invoke("Close", ShowTime);
    }

    private void InitMeshOver(bool b)
    {
        if (b)
        {
            Refresh();
        }
    }

    private void Refresh()
    {
        Transform view = transform.FindChild(Name + "(Clone)");
        view.FindChild("Fight").GetComponent<UILabel>().text = m_fight.ToString();
        UILabel change = view.FindChild("Change").GetComponent<UILabel>();
        change.text = m_change >= 0 ? "+" + m_change : m_change.ToString();
        change.color = m_change >= 0 ? Color.green : Color.red;
    }

    private void Close()
    {
        UIManager.instance.CloseUI<UIFightingChange>(PanelShowStyle.Nomal);
    }
}
