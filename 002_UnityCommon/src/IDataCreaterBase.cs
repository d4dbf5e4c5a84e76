/*
 * Contract the creater manager uses to initialize, pump, count and release per-path creaters,
 * whatever loader type they wrap.
 */
using UnityEngine;
using UnityCommon.DebugTools;

namespace UnityCommon
{
    namespace ResLoader
    {
        public interface IDataCreaterBase
        {
			void Init(string path );
			int GetLoaderCount();
			int GetRequirementCount();
			void CreaterLoader();
			bool IsDone();
			void Release();
			void Do();
        }

    }
}
