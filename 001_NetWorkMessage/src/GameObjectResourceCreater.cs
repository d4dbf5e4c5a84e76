/*
 * Attaches an asynchronously loaded mesh GameObject to a game unit. The generic form serves units
 * that carry a typed mesh controller, and the plain form serves units without one. A load callback
 * from either a ResourceCreater or a WWWCreater stores its source and invokes the owning unit's
 * create action, which leads back to Create here, so loading and instantiation happen in two
 * separate calls. Create takes the mesh from whichever source was stored, parents it under the
 * unit at zero local offset, and reports the outcome through the optional bool callback.
 */
using System;
using UnityEngine;
using UnityCommon;
using UnityCommon.ResLoader;
using UnityCommon.DebugTools;

/// <summary>
///加载游戏单位的类
/// </summary>
public class GameObjectResourceCreater<T> :CreaterBase where T:MeshControllerBase
{
        /// <summary>
        /// Supplied by the owning unit. The units shown pass their own Create, which calls back
        /// into Create on this object once a load has succeeded.
        /// </summary>
        Action m_createAction;
        ResourceCreater m_creater;
        WWWCreater m_wwwCreater;

	public GameObjectResourceCreater(string resourceName, GameUnitBase<T> root, System.Action createAction, System.Action<bool> action = null)
        : base(resourceName, root.gameObject, action){
                m_createAction = createAction;
        }

    protected override void ResourceLoadSuccess(ResourceCreater creater, object o)
	{ 
                // A load that finishes after the creater stops being used is ignored. If the
                // unit's root was destroyed while loading, the creater is released through NoUsed
                // instead; Unity's overloaded == treats a destroyed object as null, so that case
                // is caught by the next test.
                if(!m_isUsing) return;

                if (m_root == null||m_root.gameObject == null)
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

                if (m_root == null || m_root.gameObject == null)
                {
                        NoUsed();
                        return;
                }
                m_wwwCreater = creater;
                m_createAction();
	}

        public void Create()
	{
                // If both sources were stored, the ResourceCreater wins. The WWW source looks the
                // object up by resource name.
                if (m_creater != null)
                {
                    m_mesh = m_creater.GetGameObject();
                }
                else if (m_wwwCreater != null)
                {
                    m_mesh = m_wwwCreater.GetGameObject(m_resourceName);
                }
         
                if (m_mesh == null)
                {
                    DebugHelper.LogError(DebugTypeEnum.Resource, " create mesh error " + m_resourceName);
                    if (m_action != null) m_action(false);
                    return;
                }

                //设置位置、旋转信息
                m_mesh.transform.parent = m_root.transform;
                // Assigning parent keeps the mesh's world pose, so local position and rotation are
                // reset afterwards to snap the mesh onto the root's origin.
                m_mesh.transform.localPosition = Vector3.zero;
                m_mesh.transform.localRotation = Quaternion.identity;

                GameUnitBase<T> u = m_root.GetComponent<GameUnitBase<T>>();
                T controller = m_mesh.GetComponent<T>();
                // A T already on the loaded prefab is reused, and one is added only when absent.
                // The controller then goes to the unit's MeshController setter, which destroys any
                // previous controller first.
                if (controller == null)
                {
                    controller = m_mesh.AddComponent<T>();
                }

                u.MeshController = controller;
		// Only the ResourceCreater path bumps its loader's count; a WWW-loaded mesh does not.
		if (m_creater != null) m_creater.GetLoader().AddCount();
                if (m_action != null) m_action(true);

	}
}
/// <summary>
/// Same flow as the generic version, for units without a typed mesh controller: no controller
/// lookup, only parenting, the loader count and the callback.
/// </summary>
public class GameObjectResourceCreater : CreaterBase
{
    Action m_createAction;
    ResourceCreater m_creater;
    WWWCreater m_wwwCreater;

    public GameObjectResourceCreater(string resourceName, GameUnitBase root, System.Action createAction, System.Action<bool> action = null)
        : base(resourceName, root.gameObject, action)
    {
        m_createAction = createAction;
    }

    protected override void ResourceLoadSuccess(ResourceCreater creater, object o)
    {

        if (!m_isUsing) return;

        if (m_root == null || m_root.gameObject == null)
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

                if (m_root == null || m_root.gameObject == null)
                {
                        NoUsed();
                        return;
                }
                m_wwwCreater = creater;
                m_createAction();
	}

    public void Create()
        {
                if (m_creater != null)
                {
                    m_mesh = m_creater.GetGameObject();
                }
                else if (m_wwwCreater != null)
                {
                    m_mesh = m_wwwCreater.GetGameObject(m_resourceName);
                }

                if (m_mesh == null)
                {
                    DebugHelper.LogError(DebugTypeEnum.Resource, " create mesh error " + m_resourceName);
                    if (m_action != null) m_action(false);
                    return;
                }

                //设置位置、旋转信息
                m_mesh.transform.parent = m_root.transform;
                m_mesh.transform.localPosition = Vector3.zero;
                m_mesh.transform.localRotation = Quaternion.identity;

		if (m_creater != null) m_creater.GetLoader().AddCount();
                if (m_action != null) m_action(true);
	}
}
