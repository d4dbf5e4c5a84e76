using UnityEngine;

/// <summary>
/// The siege panel's rule page: the siege activity's description.
/// </summary>
public class sandrulepanel : sandpanelbase
{
    [SerializeField]
    UILabel m_rule;

    public override void OnShow()
    {
        base.OnShow();
        SandCityWarActivityData data = Activity();
        m_rule.text = data == null ? string.Empty : data.content;
    }
}
