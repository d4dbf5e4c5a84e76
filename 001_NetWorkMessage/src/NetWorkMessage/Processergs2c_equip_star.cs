using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_equip_star : ProcesserBase<gs2c_equip_star, Processergs2c_equip_star>
	{
		public const int ID = 17063;

		/// <summary>
		/// Answer to c2gs_equip_star: the worn piece's star id now and its binding; the star page
		/// redraws.
		/// </summary>
		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			foreach (EquipMent equip in GameGlobalData.instance.playerData.m_equips.m_equips)
			{
				if (equip.m_Item != null && equip.m_Item.ID == m_ProtoObj.equip_id)
					equip.SetEquipStart(m_ProtoObj.rise_star, m_ProtoObj.bind);
			}
			UIEventManager.instance.OnEvent(UIEventEnum.EquipUpStartRef);
			UIEventManager.instance.OnEvent(UIEventEnum.StartUpReminder);
		}
	}
}
