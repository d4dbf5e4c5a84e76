using UnityEngine;

/// <summary>
/// The siege panel's sign-up page: when the siege runs.
/// </summary>
public class sandhandinpanel : sandpanelbase
{
    [SerializeField]
    UILabel m_time;

    public override void OnShow()
    {
        base.OnShow();
        SandCityWarActivityData data = Activity();
        m_time.text = data == null ? string.Empty : data.activityTime;
    }
}
