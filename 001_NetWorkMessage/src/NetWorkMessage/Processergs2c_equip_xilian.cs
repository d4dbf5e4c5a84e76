using System.Collections.Generic;
using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_equip_xilian : ProcesserBase<gs2c_equip_xilian, Processergs2c_equip_xilian>
	{
		public const int ID = 17061;

		/// <summary>
		/// Answer to a refine (is_xilian 1: the new rolled attributes) or to keeping them
		/// (c2gs_equip_replace_prop, is_xilian 0: the piece's attributes now), with its binding.
		/// </summary>
		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			UIEventManager.instance.OnEvent<IList<properity>, bool, int>(UIEventEnum.EquipBaptizeResult, m_ProtoObj.props, m_ProtoObj.is_xilian == 1, m_ProtoObj.bind);
		}
	}
}
