/*
 * LoaderBase holds a path, a finished flag, a no-use flag and a use count, and subclasses supply
 * starting, polling, result checks and release. ResourceLoader loads one asset asynchronously from
 * Resources. Init starts the request, Update is polled until the request completes, and IsDone or
 * IsError then tells success from failure. IsFinish only means polling has stopped, whether or not
 * the load worked.
 */
using UnityEngine;
using UnityCommon.DebugTools;

namespace UnityCommon
{
    namespace ResLoader
    {

		public abstract class LoaderBase
		{
			public LoaderBase(string urlOrPath)
			{
				SetUrlOrPath( urlOrPath );
				m_count = 0 ;
			}

			public LoaderBase()
			{
			}
			public void SetUrlOrPath( string urlOrPath )
			{
				m_urlOrPath = urlOrPath;
			}

            public abstract void Init();

			public abstract void Update();

			public abstract void Release();

			public bool IsFinish()
			{
				return m_isDone;
			}

			public string GetUrlOrPath()
			{
				return m_urlOrPath;
			}

			public void NoUse()
			{
				m_isNoUse = true;
			}

			public bool IsNoUse()
			{
				return m_isNoUse;
			}

            public abstract bool IsDone();
            public abstract bool IsError();

			/// <summary>
			/// DataCreaterManager.DelNoUseCreater reads this count and drops a creater when it is
			/// zero or below; SubCount has no lower bound.
			/// </summary>
			public void AddCount()
			{
				m_count++;
			}

			public void SubCount()
			{
				m_count--;
			}

			public int GetCount()
			{
				return m_count;
			}

			protected string m_urlOrPath = "";
			protected bool m_isDone = false;
			protected bool m_isNoUse = false;
			private int m_count = 0 ;
		}



		public class ResourceLoaderTypeDefine
		{
			public ResourceLoaderTypeDefine()
			{

			}
			
		public static	string s_resourceLoaderTypeName="ResourceLoader";
		public static	string s_WWWLoaderTypeName="WWWLoader";
		}

        public class ResourceLoader :LoaderBase
        {
            private ResourceRequest asyn = null;

            private string m_error = "";

            /// <summary>
            /// Starts loading at once; LoaderWorker instead uses the parameterless constructor,
            /// then SetUrlOrPath and Init.
            /// </summary>
            public ResourceLoader( string path )
            {
                DebugHelper.Log(DebugTypeEnum.ResourseLog, path, true);
                asyn = Resources.LoadAsync(path);
            }
            public ResourceLoader()
            {

            }

            public override void Init()
            {
                DebugHelper.Log(DebugTypeEnum.ResourseLog, m_urlOrPath, true);
                asyn = Resources.LoadAsync(m_urlOrPath);
            }

            public override void Update()
            {
                if ( !m_isDone && asyn != null)
                {
                    if (asyn.isDone )
                    {
                        m_isDone = true;
						// A finished request with no asset is recorded as an error, so IsError
						// stays true.
						if( asyn.asset == null )
							m_error = "create error ,no resource";
                    }
                }
            }

            public override void Release()
            {
                if( asyn != null)
                {
                    asyn = null;
                }
            }

            public Object GetData()
            {
                return asyn.asset;
            }

            public override bool IsDone()
            {
                if( asyn != null && asyn.isDone && asyn.asset != null)
                    return true;
                return false;
            }

            public override bool IsError()
            {
				// Also true before Init and after Release, when the request is null.
				if( m_error != "" || asyn == null || asyn.asset == null )
                    return true;
                return false;
            }

        }
    }
}
