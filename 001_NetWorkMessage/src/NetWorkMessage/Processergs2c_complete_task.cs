using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_complete_task : ProcesserBase<gs2c_complete_task, Processergs2c_complete_task>
	{
		public const int ID = 18004;

		public Processergs2c_complete_task()
		{
		}

		/// <summary>
		/// The server took the turn-in: the task is done and the tasks after it open.
		/// </summary>
		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			TaskManager.instance.OnComplete(m_ProtoObj.task_id);
		}
	}
}
