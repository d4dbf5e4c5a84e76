/*
 * Shop panel that loads its resources on Start and announces which mall type to open through the
 * Mall_Open event. The type can be set by a numeric command string or directly, and Mall_Open is
 * raised again once loading finishes; Show always resets the type to Day first.
 */
using UnityEngine;
using SingleInstance;
public class UIMall : UIPanelBase<UIPanelControl, UIDataInfoBase> {
    const string Name = "UIMall";

    bool m_initOver = false;
    MallType m_type = MallType.Day;
    // Use this for initialization
    void Start()
    {
        this.name = Name;
        InitResource(Name, MeshInitOver);
    }
    public override bool IsShield()
    {
        return true;
    }
    public override bool NeedProperty()
    {
        return true;
    }
    public override void Show()
    {
        base.Show();
        m_type = MallType.Day;
        OpenByType(m_type);
    }
    public override void Hide()
    {
        base.Hide();
    }
    public override void SetCommand(string command)
    {
        int setCommandType = 0;
        // A non-numeric command leaves m_type unchanged; a numeric one is only stored, not opened.
        if (!int.TryParse(command, out setCommandType))
        {
            setCommandType = 0;
        }
        else
        {
            SetOpenType((MallType)setCommandType);
        }
    }

    public void SetOpenType(MallType type)
    {
        m_type = type;
    }
    public void OpenByType(MallType type)
    {
        m_type = type;
        SingleInstance<UIEventManager>.instance.OnEvent<MallType>(UIEventEnum.Mall_Open, m_type);   
    }
    void MeshInitOver(bool b)
    {
        m_initOver = true;
        SingleInstance<UIEventManager>.instance.OnEvent<MallType>(UIEventEnum.Mall_Open, m_type);
    }
}
