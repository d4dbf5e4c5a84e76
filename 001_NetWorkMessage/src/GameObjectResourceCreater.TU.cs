using System;
using UnityEngine;
using UnityCommon;
using UnityCommon.ResLoader;
using UnityCommon.DebugTools;

/// <summary>
/// Loads the mesh of a unit that also carries an info object (GameUnitBase&lt;T, U&gt;: panels and
/// the like): same flow as GameObjectResourceCreater&lt;T&gt;, the mesh gets a controller of type T.
/// </summary>
public class GameObjectResourceCreater<T, U> : CreaterBase where T : MeshControllerBase where U : GameUnitBaseInfo, new()
{
    Action m_createAction;
    ResourceCreater m_creater;
    WWWCreater m_wwwCreater;

    public GameObjectResourceCreater(string resourceName, GameUnitBase<T, U> root, Action createAction, Action<bool> action = null)
        : base(resourceName, root.gameObject, action)
    {
        m_createAction = createAction;
    }

    protected override void ResourceLoadSuccess(ResourceCreater creater, object o)
    {
        if (!m_isUsing) return;
        if (m_root == null)
        {
            NoUsed();
            return;
        }
        m_creater = creater;
        m_createAction();
    }

    protected override void WWWLoadSuccess(WWWCreater creater, object o)
    {
        if (!m_isUsing) return;
        if (m_root == null)
        {
            NoUsed();
            return;
        }
        m_wwwCreater = creater;
        m_createAction();
    }

    /// <summary>
    /// Instantiates the mesh under the unit at zero offset and hands the unit its controller (the
    /// one on the mesh, or a new one); m_action then hears whether a mesh was made.
    /// </summary>
    public void Create()
    {
        if (m_creater != null)
            m_mesh = m_creater.GetGameObject();
        else if (m_wwwCreater != null)
            m_mesh = m_wwwCreater.GetGameObject(m_resourceName);

        if (m_mesh == null)
        {
            DebugHelper.LogError(DebugTypeEnum.Resource, " create mesh error " + m_resourceName);
            if (m_action != null) m_action(false);
            return;
        }

        m_mesh.transform.parent = m_root.transform;
        m_mesh.transform.localPosition = Vector3.zero;
        m_mesh.transform.localRotation = Quaternion.identity;
        m_mesh.transform.localScale = Vector3.one;

        GameUnitBase<T, U> u = m_root.GetComponent<GameUnitBase<T, U>>();
        T controller = m_mesh.GetComponent<T>();
        if (controller == null)
            controller = m_mesh.AddComponent<T>();
        u.MeshController = controller;

        if (m_creater != null) m_creater.GetLoader().AddCount();
        if (m_action != null) m_action(true);
    }
}
