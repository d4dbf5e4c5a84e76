/*
 * Base for a game unit like GameUnitBase<T> that also owns a data object of type U, created fresh
 * in Awake through U's parameterless constructor and exposed through Info. InitResource builds the
 * creater with Create as its load callback. Create calls the creater's Create directly in the same
 * call, with no coroutine in between.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityCommon;
using UnityCommon.DebugTools;

public abstract class GameUnitBase <T ,U>: UnitBase where T:MeshControllerBase where U:GameUnitBaseInfo ,new()
{      
	protected bool m_setOver = false;
        private GameObjectResourceCreater<T, U> m_creater;
	[HideInInspector]
	public U m_info;

        public Transform m_transform;

        public T m_meshController;



	/// <summary>
	/// Write-only. Destroys the old controller's whole GameObject (only the component when it sits
	/// on this unit's own object) before replacing it; a null value
	/// adds a T on this unit's own object instead.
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
                                        DebugHelper.Log(DebugTypeEnum.Resource, "error mesh controller is null  in set ,T is "+typeof(T).ToString());
                                        return;
                                }
				MeshSetOver();
				return;
			}
			m_meshController = value;
                        MeshSetOver();
		}
	}

        public U Info
        {
                get
                {
                        return m_info;
                }
        }

        protected virtual void Awake()
        {
                // Info is null until Awake runs, so a read from code that executes earlier, such
                // as another component's Awake that happens to run first, returns null.
                m_info = new U();
                m_transform = transform;
	}

        protected override void InitResource(string resourceName, System.Action<bool> action = null)
        {
                m_creater = new GameObjectResourceCreater<T,U>(resourceName, this, Create, action);
	}
	void Create()
	{
                m_creater.Create();
	}

        IEnumerator CreateGameObject()
        {

                yield return new WaitForSeconds(0.15f);
                m_creater.Create();

	}
	/// <summary>
	/// Subclasses override this to react once a controller is in place, and should call base so
	/// that m_setOver stays set.
	/// </summary>
	protected virtual void MeshSetOver()
	{
		m_setOver = true;
	}

	
        protected virtual void OnDestroy()
        {
	}

	
}
