using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_stone_inlay : ProcesserBase<gs2c_stone_inlay, Processergs2c_stone_inlay>
	{
		public const int ID = 17062;

		/// <summary>
		/// Answer to opening a gem hole or setting gems (c2gs_stone_hole, c2gs_stone_inlay): on
		/// success (result 0) the piece's holes as they are now; stone_id names the gem an error is
		/// about.
		/// </summary>
		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			if (m_ProtoObj.result == 0)
			{
				foreach (EquipMent equip in GameGlobalData.instance.playerData.m_equips.m_equips)
				{
					if (equip.m_Item != null && equip.m_Item.ID == m_ProtoObj.equip_id)
					{
						foreach (stone_item_info stone in m_ProtoObj.stones)
							equip.AnalysisItemStone(stone);
					}
				}
			}
			UIEventManager.instance.OnEvent<int, int>(UIEventEnum.GemInlayResult, m_ProtoObj.result, m_ProtoObj.stone_id);
			if (m_ProtoObj.result == 0)
				UIEventManager.instance.OnEvent(UIEventEnum.StoneUpReminder);
		}
	}
}
