/*
 * Creater for asset bundles fetched through WWWLoader. Its GetGameObject finds a GameObject in the
 * bundle and returns a new instance of it on each call.
 */
using UnityCommon.DebugTools;
using UnityEngine;

namespace UnityCommon
{
    namespace ResLoader
    {
        public class WWWCreater : DataCreaterBase<WWWLoader>
        {

            Object m_o = null;
            public WWWCreater()
            {

            }
            public GameObject GetGameObject(string name)
            {
                // The chosen asset is cached, so name only matters on the first call.
                if (m_o == null)
                {
					// Search order: the main asset if it is a GameObject, then the asset with the
					// given name, then a scan of all assets.
					if( m_loader.GetData().assetBundle.mainAsset.GetType() == typeof(GameObject))
					{
                        m_o = m_loader.GetData().assetBundle.mainAsset;
					}
					else
					{
                        Object o  = m_loader.GetData().assetBundle.Load(name);
                        // If the named asset is missing, o is null.
                        DebugHelper.LogError(DebugTypeEnum.ResourseLog, "o " + (o != null ? o.GetType() : null), true);
                        if (o != null && o.GetType() == typeof(GameObject))
                        {
                            m_o = o;
                        }
                        else
                        {
                            Object[] os = m_loader.GetData().assetBundle.LoadAll();
                            foreach( Object o1 in os){
                                DebugHelper.LogError(DebugTypeEnum.ResourseLog, "oo " + o1.GetType(), true);
                                // The scan does not stop at a match, so the last GameObject wins;
                                // for example, with prefabs A then B and no asset named name, B is
                                // cached.
                                if (o1.GetType() == typeof(GameObject))
                                {
                                    m_o = o1;
                                }
                            }
                        }
					}
                }
                if (m_o == null)
                {
                    DebugHelper.LogError(DebugTypeEnum.ResourseLog, "www url " + m_path +  " not have resource name " + name + " m_o is " + m_o, true);
                    return null;
                }
                return Object.Instantiate(m_o) as GameObject;
            }

        }
    }
}
