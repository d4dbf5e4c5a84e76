using UnityEngine;

/// <summary>
/// A page of the siege panel (UISandcastle); showing one makes it the panel's current page.
/// </summary>
public class sandpanelbase : MonoBehaviour
{
    protected UISandcastle m_parent;

    public virtual void OnInit(UISandcastle parent)
    {
        m_parent = parent;
        gameObject.SetActive(false);
    }

    public virtual void OnShow()
    {
        gameObject.SetActive(true);
        m_parent.curPanel = this;
    }

    public virtual void OnHide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// The siege activity, or null when it is not set up.
    /// </summary>
    protected SandCityWarActivityData Activity()
    {
        return SingleInstance.SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.SandCityWar) as SandCityWarActivityData;
    }
}
