using UnityEngine;

/// <summary>
/// Base of every panel UIManager opens: a unit whose mesh (the panel's view, loaded by the key the
/// panel gives InitResource) gets a controller of type T, with data of type U. The panel object
/// joins the UI root at its anchor when created.
/// </summary>
public class UIPanelBase<T, U> : GameUnitBase<T, U>, IUIPanel where T : MeshControllerBase where U : GameUnitBaseInfo, new()
{
    /// <summary>
    /// Set once the view is loaded and its controller is in place.
    /// </summary>
    protected bool m_isMeshSetOver = false;

    protected bool m_isShow = false;

    protected string m_command = string.Empty;

    protected override void Awake()
    {
        base.Awake();
        UIRootInstrance.instance.JoinPanel(gameObject, SetAnchor());
    }

    public bool IsShow
    {
        get { return m_isShow; }
    }

    public virtual void Show()
    {
        m_isShow = true;
    }

    public virtual void Hide()
    {
        m_isShow = false;
    }

    /// <summary>
    /// Anchor of the UI root the panel sits under; the centre unless a panel says otherwise.
    /// </summary>
    public virtual UIAnchorEnum SetAnchor()
    {
        return UIAnchorEnum.Center;
    }

    public GameObject GetGameObject()
    {
        return gameObject;
    }

    public virtual bool IsShield()
    {
        return false;
    }

    /// <summary>
    /// Keeps the command for the panel to read; panels that take commands override this.
    /// </summary>
    public virtual void SetCommand(string command)
    {
        m_command = command ?? string.Empty;
    }

    public virtual bool NeedProperty()
    {
        return false;
    }

    protected override void MeshSetOver()
    {
        base.MeshSetOver();
        m_isMeshSetOver = true;
    }
}
