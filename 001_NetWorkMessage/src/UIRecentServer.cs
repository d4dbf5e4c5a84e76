/*
 * Panel shell for the recent-server screen. After its resource loads it adds ChangeScale and
 * broadcasts RecentServer_Init, and each later Show repeats the broadcast. When the mesh setup
 * finishes, it shows or hides a "Logo" child according to Define.ShowName.
 */
using UnityEngine;
using SingleInstance;

public class UIRecentServer : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIRecentServer";

    private UISprite m_spr;

    void Start()
    {
        base.name = Name;
        InitResource(Name, InstantiateComplete);
    }

    private void InstantiateComplete(bool isComplete)
    {
        if (isComplete)
        {
            gameObject.AddComponent<ChangeScale>();
            SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.RecentServer_Init);
        }
    }

    public override void Show()
    {
        base.Show();
        SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.RecentServer_Init);
    }

    protected override void MeshSetOver()
    {
        // If there is no Logo child, the step is skipped; base.MeshSetOver runs afterwards in
        // either case.
        Transform logo = m_meshController.transform.FindChild("Logo");
        if (logo != null)
        {
            m_spr = logo.GetComponent<UISprite>();
            m_spr.gameObject.SetActive(Define.ShowName);
        }
        base.MeshSetOver();
    }
}
