/*
 * Static entry point of the resource system. Init resets the path table, creaters and loaders,
 * then loads the key list. CreateResource requests an asset through the creater manager, which
 * shares one creater per name. DelResource removes one creater or sweeps all unused ones.
 */
using UnityCommon.DebugTools;
using UnityEngine;


namespace UnityCommon
{
    namespace ResLoader
    {
		public class ResourceDefender
		{


			public ResourceDefender()
			{


			}

		}

		public class ResourcePathIsNoFound :ExceptionBase
		{
			public ResourcePathIsNoFound(string message) : base(message)
			{

			}
		}


		public static class ResourceSystem
		{


			/// <summary>
			/// Set before Init to also overlay the key list from the persistent data folder.
			/// </summary>
			public static bool s_InitSteam = false;

			public static bool Init( System.Action<bool> action)
			{
				ResourcePathHelper.Clear();
				UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<DataCreaterManager>.GetInstance().Clear();
				UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<LoaderManager>.instance.Clear();
				ResourcePathHelper.m_callback = action;
                // A false result means m_callback has already been given false.
                if (!ResourcePathHelper.InitResource(null))
                    return false;

                if (s_InitSteam)
					ResourcePathHelper.InitSteam();

                return true;
				
			}
			
			public static T CreateResource<T, U>(string name,
				System.Action<T, object> success,
				System.Action<T, object> error, 
				object o ) where T:UnityCommon.ResLoader.DataCreaterBase<U>, new()
								where U : UnityCommon.ResLoader.LoaderBase ,new()
			{

				// Only the empty string is refused, returning null without any callback.
				if( name == string.Empty )
					return default(T);
				
				return UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<DataCreaterManager>.GetInstance().CreateDataCreater<T,U>(
					name, success, error, o);
			}

            
			public static void DelResource( string name  )
			{

                // The key is mapped through the path table first, so this finds a creater only if
                // it was created under that mapped path.
                ResourceFileInfo info = ResourcePathHelper.GetPath(name);
                if (info != null)
                    UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<DataCreaterManager>.GetInstance().DelDataCreater( info.Path );
			}

			public static void DelResource()	
			{
				UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<DataCreaterManager>.GetInstance().DelNoUseCreater();
			}
		}
    }
}
