global using DebugTypeEnum = UnityCommon.DebugTools.DebugTypeEnum;

namespace UnityCommon
{
	namespace DebugTools
	{
		/// <summary>
		/// Log channel of a DebugHelper line. Values run from Zero in this order; the registration
		/// reply logs on channel 7 by number, which is Client. The global alias above serves files
		/// that do not import UnityCommon.DebugTools.
		/// </summary>
		public enum DebugTypeEnum
		{
			Zero,
			Net,
			NetWork,
			MsgLog,
			Resource,
			ResourseLog,
			PathLog,
			Client,
			UI,
			Common,
			CommonError,
			NormalError,
			ConfigTable,
			DesignDataParse,
			CoreFarme,
			Framework,
			GAME,
			GameLogic,
			Activity,
			Guild,
			Item,
			Dynamic,
			OtherLog,
			Temp,
			Orange,
			Yellow,
			ALL
		}
	}
}
