/*
 * Base for a game unit whose loaded mesh is parented under it without any mesh controller.
 * InitResource builds a GameObjectResourceCreater whose load callback, Create, attaches the mesh.
 */
using System;
using UnityEngine;
using UnityCommon;
using System.Collections;

public abstract class GameUnitBase : UnitBase
{
        private GameObjectResourceCreater m_creater;
        [HideInInspector]
        public Transform m_transform;
        protected bool m_setOver = false;

        protected  virtual void Awake()
	{
                m_transform = transform;

	}

        protected override void InitResource(string resourceName, System.Action<bool> action = null)
        {
          m_creater = new GameObjectResourceCreater(resourceName,this,Create,action);
	}
	void Create()
	{
        m_creater.Create();
	}

	IEnumerator CreateGameObject()
	{
        m_creater.Create();
		yield return 0;
	}
	protected virtual void MeshSetOver()
	{
		m_setOver = true;
	}


    protected virtual void OnDestroy()
    {
        // Skipped when InitResource never built a creater.
        if (m_creater != null)
        {
            m_creater.RemoveLoaderCount();
        }
    }
}
