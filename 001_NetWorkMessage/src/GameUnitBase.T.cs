/*
 * Base for a game unit whose mesh is loaded by name and driven by a T controller component.
 * InitResource builds a GameObjectResourceCreater and hands it Create. When the load finishes, the
 * creater calls Create, which runs the creater's own Create inside a coroutine. That attaches the
 * mesh and assigns MeshController, whose setter calls MeshSetOver to raise m_setOver.
 */
using System;
using UnityEngine;
using UnityCommon;
using UnityCommon.DebugTools;
using System.Collections;

public abstract class GameUnitBase<T> : UnitBase where T : MeshControllerBase
{
	protected bool m_setOver = false;
        private GameObjectResourceCreater<T> m_creater;
        [HideInInspector]
        public Transform m_transform;

        [HideInInspector]
        public T m_meshController;

        protected virtual void Awake()
	{
                m_transform = transform;
	}

        protected override void InitResource(string resourceName, System.Action<bool> action = null)
        {
                m_creater = new GameObjectResourceCreater<T>(resourceName, this, Create, action);
	}

	/// <summary>
	/// Write-only. A null value falls back to a T on this unit's own GameObject; the old
	/// controller's GameObject (only the component when it sits on this unit's own object) is
	/// destroyed first.
	/// </summary>
	public T MeshController
	{

		set
		{
			if(m_meshController != null)
			{
				if (m_meshController.gameObject == gameObject)
					GameObject.Destroy(m_meshController);
				else
					GameObject.Destroy(m_meshController.gameObject);
				m_meshController = null;
			}
          
			if(value == null)
			{
				m_meshController = gameObject.AddComponent<T>();
                if (m_meshController == null)
                {
                    DebugHelper.Log(DebugTypeEnum.Resource, "error mesh controller is null  in set ,T is " + typeof(T).ToString());
                    return;
                }
				MeshSetOver();
				return;
			}
			m_meshController = value;
            MeshSetOver();
		}
	}
    void Create()
	{
                // StartCoroutine runs the body up to its first yield at once, so the mesh is built
                // before this call returns; the one-frame yield only ends the coroutine.
                StartCoroutine(CreateGameObject());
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
        // Null when InitResource never ran, in which case the release is skipped.
        if (m_creater != null)
        {
            m_creater.RemoveLoaderCount();
        }
    }
}
