using UnityEngine;

/// <summary>
/// Base of every game unit that shows a loaded resource (panels, characters, sounds): it knows the
/// resource key it shows; subclasses start the load in InitResource.
/// </summary>
public class UnitBase : MonoBehaviour
{
    [HideInInspector]
    public string m_resourceName = string.Empty;

    /// <summary>
    /// Loads the resource under this key; action is told whether the unit got it.
    /// </summary>
    protected virtual void InitResource(string resourceName, System.Action<bool> action = null)
    {
        m_resourceName = resourceName;
    }
}
