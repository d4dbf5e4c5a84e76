using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_accept_task : ProcesserBase<gs2c_accept_task, Processergs2c_accept_task>
	{
		public const int ID = 18002;

		public Processergs2c_accept_task()
		{
		}

		/// <summary>
		/// The server took the task: it moves to the player's list.
		/// </summary>
		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			TaskManager.instance.OnAccept(m_ProtoObj.task_id);
		}
	}
}
