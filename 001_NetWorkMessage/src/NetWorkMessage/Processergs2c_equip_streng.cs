using System.Collections.Generic;
using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_equip_streng : ProcesserBase<gs2c_equip_streng, Processergs2c_equip_streng>
	{
		public const int ID = 17060;

		/// <summary>
		/// Answer to c2gs_equip_streng: 0 failed, else the new strengthen level, with the piece's
		/// strengthened attributes; the strengthen page applies it.
		/// </summary>
		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			UIEventManager.instance.OnEvent<int, IList<properity>>(UIEventEnum.EquipIntensifyResult, m_ProtoObj.result, m_ProtoObj.base_strong);
		}
	}
}
