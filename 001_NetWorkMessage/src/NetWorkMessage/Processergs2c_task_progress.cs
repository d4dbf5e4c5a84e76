using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_task_progress : ProcesserBase<gs2c_task_progress, Processergs2c_task_progress>
	{
		public const int ID = 18005;

		public Processergs2c_task_progress()
		{
		}

		/// <summary>
		/// A target count of an accepted task changed (monsters killed, items collected...).
		/// </summary>
		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			TaskManager.instance.OnProgress(m_ProtoObj.task_id, m_ProtoObj.progress);
		}
	}
}
