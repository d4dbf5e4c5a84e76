/*
 * Panel wrapper that loads its UI resource under its own name in Start, then forwards string
 * commands to the SevenDaysTargetPanel found among its children. A command given before loading
 * finishes is stored and replayed by InstantiateComplete, so SetCommand can be called at any time.
 */
using UnityEngine;

public class UISevenDaysTarget : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UISevenDaysTarget";
    private bool m_init = false;
    private string m_commond = string.Empty;
    private SevenDaysTargetPanel m_panel;
    public UISevenDaysTarget()
    {

    }

    private void Start()
    {
        this.name = Name;
        this.InitResource(Name, InstantiateComplete);
    }
    private void InstantiateComplete(bool state)
    {
        // A failed load leaves m_init false, so later commands are only stored.
        m_init = state;
        if (m_init)
        {
            // On success, ChangeScale is added and the child panel looked up before the stored
            // command is applied.
            this.gameObject.AddComponent<ChangeScale>();
            m_panel = this.gameObject.GetComponentInChildren<SevenDaysTargetPanel>();
            this.SetCommand(m_commond);
        }
    }
    public override bool IsShield()
    {
        return true;
    }

    public override bool NeedProperty()
    {
        return true;
    }

    public override void SetCommand(string command = null)
    {
        m_commond = command;
        if (m_init)
        {
            // Commands are split on ':' and only the first part is read. "open" calls OnShow,
            // "close" calls OnHide, and other verbs do nothing. A null or empty command counts as
            // "open".
            string[] spt = !string.IsNullOrEmpty(m_commond) ? m_commond.Split(':') : new string[] { "open", string.Empty };

            switch (spt[0])
            {
                case "open":
                    {
                        if (m_panel != null)
                        {
                            m_panel.OnShow();
                        }
                        break;
                    }
                case "close":
                    {
                        if (m_panel != null)
                        {
                            m_panel.OnHide();
                        }
                        break;
                    }

            }
        }
    }
}
