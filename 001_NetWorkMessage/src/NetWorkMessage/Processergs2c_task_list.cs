using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_task_list : ProcesserBase<gs2c_task_list, Processergs2c_task_list>
	{
		public const int ID = 18006;

		public Processergs2c_task_list()
		{
		}

		/// <summary>
		/// The player's tasks on entering the game: the accepted ones with their counts and the done ones.
		/// </summary>
		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			TaskManager.instance.Init(m_ProtoObj);
		}
	}
}
