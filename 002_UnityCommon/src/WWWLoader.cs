using UnityEngine;
using UnityCommon.DebugTools;

namespace UnityCommon
{
	namespace ResLoader
	{
		public class WWWLoader :LoaderBase
		{
			private WWW m_www;

			public WWWLoader()
			{
			}

			public WWW GetData()
			{
				return m_www; 
			}

			public override void Init()
			{
				m_www = new WWW( m_urlOrPath );
			}
				
			public override void Update()
			{
				if( !m_isDone )
				{
					// Before Init the request is null, so an Update call at that point marks the
					// loader finished at once.
					if (IsEmpty() || IsError() )
					{
						DebugHelper.LogError(DebugTypeEnum.ResourseLog, "wwwloader Update error " + m_urlOrPath, true);
                        m_isDone = true;
					}
					else if (IsDone())
					{
						m_isDone = true;
					}
				}
			}

			public bool IsFinish()
			{
				return m_isDone;
			}

            public override bool IsDone()
            {
                if ( (m_www != null) && m_www.isDone && (m_www.error == null) )
                {
                    return true;
                }
                return false;
            }

            public override bool IsError()
            {
                if ( (m_www != null) && (m_www.error != null))
                {
                    return true;
                }
                return false;
            }


			public override void Release()
			{
				// Unload(false) frees the bundle but keeps assets already loaded from it, so
				// instances made earlier survive.
				if( m_www != null && m_www.assetBundle != null)
					m_www.assetBundle.Unload( false);
			}

			private bool IsEmpty()
			{
				return !(m_www != null);
			}
		}
	}
}
