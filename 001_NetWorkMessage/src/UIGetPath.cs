/*
 * Start loads the view, and InitMeshFinish wires up the slot, label and buttons, sets m_init and
 * draws once. Show redraws only after that, so a Show before the view exists is skipped. Both
 * buttons close the panel, and the mall button then passes the same id on.
 */
using UnityEngine;

/// <summary>
/// Where to get an item: shows the item asked for (m_itemId, set before opening) and sends the
/// player to the mall, which sells it.
/// </summary>
public class UIGetPath : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    const string Name = "UIGetPath";

    /// <summary>
    /// This id is static and is read on every refresh, so it must be set before the panel opens or
    /// shows.
    /// </summary>
    public static int m_itemId;

    private Prop m_prop;
    private UILabel m_name;
    private bool m_init;

    void Start()
    {
        this.name = Name;
        InitResource(Name, InitMeshFinish);
    }

    void InitMeshFinish(bool state)
    {
        if (!state)
            return;
        Transform view = transform.FindChild(Name + "(Clone)");
        m_prop = view.FindChild("Item").GetComponent<Prop>();
        m_name = view.FindChild("Name").GetComponent<UILabel>();
        UIEventListener.Get(view.FindChild("MallBtn").gameObject).onClick = GoToMall;
        UIEventListener.Get(view.FindChild("CloseBtn").gameObject).onClick = Close;
        m_init = true;
        Refresh();
    }

    public override void Show()
    {
        base.Show();
        if (m_init)
            Refresh();
    }

    void Refresh()
    {
        // The id is shown as a single item (count 1).
        PropData data = new PropData(m_itemId, 1);
        m_prop.Set(data);
        m_name.text = data.prop.Name;
    }

    void GoToMall(GameObject go)
    {
        UIManager.instance.CloseUI<UIGetPath>(PanelShowStyle.Nomal);
        GetPathManger.instance.GoToMall(m_itemId);
    }

    void Close(GameObject go)
    {
        UIManager.instance.CloseUI<UIGetPath>(PanelShowStyle.Nomal);
    }
}
