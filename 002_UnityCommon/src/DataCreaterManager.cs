/*
 * Keeps one creater per path, so repeated requests for the same resource share a single loader and
 * gather their callbacks on it. CreateDataCreater builds and initializes a creater the first time
 * a path is seen, then queues the caller's success and error callbacks. FixedUpdate calls Do on
 * every creater. Do moves queued callbacks into the active list and, once the loader has reported,
 * fires each of them once and discards it. A callback added after the loader finished fires on the
 * next FixedUpdate.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityCommon.DebugTools;

namespace UnityCommon
{
	namespace ResLoader
	{
		/// <summary>
		/// Pairs one caller's callbacks with the creater and the caller's object, and passes both
		/// back when invoked; a null callback is skipped.
		/// </summary>
		public class CreaterRequirement<T, U> :IRequirement
			where	T : IDataCreaterBase, new()
			where	U : LoaderBase, new()
		{
			public System.Action<T, object> m_success;
			public System.Action<T, object> m_error;
			private T m_t;

			private object m_o;

			public CreaterRequirement(T t, System.Action<T, object> suc, System.Action<T, object> error, object o)
			{
				m_t = t;
				m_o = o;
				m_success = suc;
				m_error = error;
			}

			public void DoSuccess()
			{
				if (null != m_success)
				{
					m_success( m_t, m_o);
				}
			}

			public void DoError()
			{
				if (null != m_error)
				{
					m_error( m_t, m_o);
				}
			}
		}

		public abstract class DataCreaterBase<T>: IDataCreaterBase
			where T:LoaderBase,new()
		{
			protected List<IRequirement> m_list; 
			protected List<IRequirement> m_willAdd; 
			protected T m_loader = default (T);
			protected bool m_isDone = false;
			protected bool m_isSuccess = false;

			protected string m_path = "";

			protected DataCreaterBase()
			{
				m_list = new List<IRequirement>();
				// Callbacks queue here and move to m_list only at the start of Do, so a callback
				// that requests the same resource while Do is firing does not change the list
				// being walked.
				m_willAdd = new List<IRequirement>();
				m_isDone = false;
			}

			public virtual void Init( string path)
			{
				m_path = path;
			}

			public int GetLoaderCount()
			{
				if( m_loader != null )
					return m_loader.GetCount();
				else
					return 0;
			}

			public int GetRequirementCount()
			{
				// Counts only queued callbacks, not ones already moved to the active list.
				if( m_willAdd == null )
					return 0;
				else
					return m_willAdd.Count;
			}

			public void AddRequirement<U>(System.Action<U, object> success,
						System.Action<U, object> error, object o) 
						where U : DataCreaterBase<T>, new()
			{
				IRequirement  requiremengt = new CreaterRequirement<U, T>(this as U, success, error, o);
				m_willAdd.Add( requiremengt );
			}


			protected void Success(object o)
			{
				// Success and Error ignore their argument and only set the flags that Do reads.
				m_isSuccess = true;
				m_isDone = true;
			}

			protected void Error(object o)
			{
				m_isDone = true;
				m_isSuccess = false;
			}


			public void CreaterLoader() 
			{
				m_loader = LoaderManager.GetInstance().AddLoader<T>(m_path, Success,Error);
			}

			public bool IsDone()
			{
				return m_isDone;
			}

			public virtual void Release()
			{
				LoaderManager.GetInstance().RemoveLoader(m_path);
			}

			public T GetLoader()
			{
				return m_loader;
			}



			public void Do()
			{
				if( m_willAdd.Count > 0 )
				{
					foreach( IRequirement re in m_willAdd)
						m_list.Add(re);
					
					m_willAdd.Clear();
				}

				if( m_isDone )
				{
					int count = m_list.Count;
					if( count > 0 )
					{
						if( m_isSuccess )
						{
							for( int i = 0; i < count ;++ i )
							{
								m_list[i].DoSuccess();
							}
						}
						else
						{
							for( int i = 0; i < count ;++ i )
							{
								m_list[i].DoError();
							}

						}
						m_list.Clear();
					}
				}
			}
		}
		public class DataCreaterManager : UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<DataCreaterManager>
		{
			private Dictionary<string, IDataCreaterBase> m_table = null;

			public DataCreaterManager()
			{
				m_table = new Dictionary<string, IDataCreaterBase>();
			}
			public T CreateDataCreater<T,U>( string path, 
				System.Action<T, object> success, 
				System.Action<T, object> error, object o) where T: DataCreaterBase<U>, new()
																where U:LoaderBase, new()
			{
				T t = default(T);
				// An existing creater is reused as it is, and the callback is still queued below,
				// so a repeat request for a loaded path gets its callback on the next FixedUpdate.
				if (m_table.ContainsKey(path))
				{
					t = m_table[path] as T;
				}
				else
				{
					t = new T();
					t.Init( path );
					t.CreaterLoader();
					m_table.Add(path,t);
				}

				t.AddRequirement<T>( success, error, o );
				return t;
			}

			public void DelDataCreater( string path )
			{
				if( m_table.ContainsKey(path) )
				{
					m_table[path].Release();
					m_table.Remove(path);
					DebugHelper.Log(DebugTypeEnum.ResourseLog,"remove resource name is = ; " + path,true);
				}
			
			}
			public void DelNoUseCreater( )
			{
				List<string> strlist = new List<string>();
				foreach( var kv in m_table)
				{
					// A creater is dropped only when its loader count is zero or below and no
					// callbacks are queued.
					if( kv.Value.GetLoaderCount() <= 0 	&& kv.Value.GetRequirementCount() == 0 )
					{
						kv.Value.Release();
						strlist.Add(kv.Key);
						DebugHelper.Log(DebugTypeEnum.ResourseLog,"remove resource name is = ; " + kv.Key,true);
					}
				}

				// Keys are removed after the loop because removing from a dictionary while
				// enumerating it throws.
				foreach( var v in strlist )
				{
					m_table.Remove( v );
				}
				Resources.UnloadUnusedAssets( );
			}

			public void Clear()
			{
				foreach( var kv in m_table)
				{
					kv.Value.Release();
				}
				m_table.Clear();
			}

			public void FixedUpdate()
			{
				// Iterating a copy lets callbacks fired by Do create or delete creaters without
				// breaking the enumeration.
				List<IDataCreaterBase> copyList = new  List<IDataCreaterBase>(m_table.Values); 

				foreach( IDataCreaterBase creater in copyList)
				{
					if( creater != null )
						creater.Do();
				}
			}
		}
	}
}
