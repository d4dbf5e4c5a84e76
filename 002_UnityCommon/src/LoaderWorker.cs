/*
 * Drives one loader for a single url and holds the callbacks waiting on it. Each Work call polls
 * the loader until it finishes. It then fires every pending callback once, all as errors or all as
 * successes, and clears them. A finished loader marked no-use instead flags the worker for
 * deletion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityCommon.DebugTools;

namespace UnityCommon
{
	namespace ResLoader
	{
		public class LoaderWorker<U>   :  IWorkBase where U : LoaderBase, new()
		{

			private ArrayList m_RequiremengtList = null;
			private U m_loader = default( U );
			private Dictionary<string, DataCreaterBase<U> > m_creater = null;
			private bool m_isDone = false;
            private bool m_isNeedDelete = false;

			public LoaderWorker(string url)
			{
				m_loader = new U();
				m_loader.SetUrlOrPath( url );
				m_loader.Init();
				m_RequiremengtList = new ArrayList();
				m_creater = new Dictionary<string, DataCreaterBase<U> >();

			}

			public void AddCreater( LoaderRequirement<U>.LoaderSuccess success, LoaderRequirement<U>.LoaderError error, object obj = null)
			{
				if (( null != m_RequiremengtList) )
				{
					m_RequiremengtList.Add(new LoaderRequirement<U>(success, error, obj));
				}

			}

			public void Work()
			{
				if( !m_loader.IsFinish() )
				{
					m_loader.Update();
				}
				else if( m_loader.IsNoUse() )
				{
                    m_isNeedDelete = true;
				}
				else
				{
					// Callbacks added after the dispatch fire on a later Work call, since the
					// loader stays finished.
					if( m_RequiremengtList.Count > 0 )
					{
						// Error is checked first; a ResourceLoader whose asset came back null
						// counts as an error here.
						if( m_loader.IsError() )
						{
							int count = m_RequiremengtList.Count;
							for( int i = 0 ; i < count ; ++i )
							{
								IRequirement requirement = m_RequiremengtList[i] as IRequirement;
								requirement.DoError();
							}
							m_RequiremengtList.Clear();
							m_isDone = true;
						}
						else if( m_loader.IsDone())
						{
							int count = m_RequiremengtList.Count;
							for( int i = 0 ; i < count ; ++i )
							{
								IRequirement requirement = m_RequiremengtList[i] as IRequirement;
								requirement.DoSuccess();
							}
							m_RequiremengtList.Clear();
							m_isDone = true;
						}
					}
				}
			}

            public bool IsNeedDelete()
            {
                return m_isNeedDelete;
            }

			/// <summary>
			/// Only flags the loader; the worker is marked for deletion on the next Work once the
			/// loader has finished.
			/// </summary>
			public void NoUse()
			{
				m_loader.NoUse();
			}

			public void Release()
			{
				m_loader.Release();
			}

			public U GetData()
			{
				return m_loader;	
			}

			public int GetCount()
			{
				return m_loader.GetCount();
			}

			
		}
	}
}
