/*
 * Event controller keyed by UIEventEnum, whose instance property casts the base controller's
 * shared instance.
 */
using UnityCommon;
using SingleInstance;

public class UIEM : SingleInstance<UIEventManager> 
{

}

public class UIEventManager : EventControler<UIEventEnum>
{
    public static new UIEventManager instance { get { return (UIEventManager)EventControler<UIEventEnum>.instance; } }

}
