/*
 * Panel shell for the server-selection screen. After its resource loads it adds ChangeScale and
 * broadcasts ChoiceServer_Init, and every later Show repeats that broadcast so ChoiceServer
 * rebuilds its lists.
 */
using UnityEngine;
using SingleInstance;

public class UIChoiceServer : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIChoiceServer";

    void Start()
    {
        base.name = Name;
        InitResource(Name, InstantiateComplete);
    }

    /// <summary>
    /// A failed load (state false) adds nothing and sends no broadcast.
    /// </summary>
    private void InstantiateComplete(bool state)
    {
        if (state)
        {
            gameObject.AddComponent<ChangeScale>();
            SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.ChoiceServer_Init);
        }
    }

    public override void Show()
    {
        base.Show();
        SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.ChoiceServer_Init);
    }
}
