/*
 * Creater for assets loaded from Resources. The first access caches the loaded asset.
 * GetGameObject returns a new instance on each call, while GetObject returns the shared asset cast
 * to T, or null if the asset is of another type.
 */
using UnityCommon.DebugTools;
using UnityEngine;

namespace UnityCommon
{
    namespace ResLoader
    {
        public class ResourceCreater : DataCreaterBase<ResourceLoader>
        {
			Object m_o = null;

            public ResourceCreater()
            {

            }
            public GameObject GetGameObject()
            {
                if (m_o == null)
                    m_o = m_loader.GetData();

                if (m_o == null)
                    return null;
                return Object.Instantiate(m_o) as GameObject; ;
            }
            
            public T GetObject<T>() where T : class
            {
                if( m_o == null )
                m_o = m_loader.GetData();

                if (m_o == null)
                    return null;

                return m_o as T;
            }
            
		/// <summary>
		/// Drops only the cached asset reference.
		/// </summary>
		public override void Release()
		{
			m_o = null;
		}



        }
    }

}
