using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_combine : ProcesserBase<gs2c_combine, Processergs2c_combine>
	{
		public const int ID = 17064;

		/// <summary>
		/// Answer to c2gs_combine: how many were made; the compound page recounts its materials and
		/// shows the result.
		/// </summary>
		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			UIEventManager.instance.OnEvent(UIEventEnum.MsgRefCompound);
			UIEventManager.instance.OnEvent<int>(UIEventEnum.MsgCompoundCount, m_ProtoObj.count);
		}
	}
}
