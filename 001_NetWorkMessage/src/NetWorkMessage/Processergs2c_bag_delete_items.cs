/*
 * Applies a server notice that items were removed from one container, by the slot indexes listed
 * in m_ProtoObj.indexs. The type picks the container with the same numbering as the add handler: 1
 * bag, 2 warehouse, 4 lucky turntable depot, 6 treasure hunt depot, 7 FashionMaterialData; other
 * types do nothing. Only the bag case raises per-item notifications, mirroring the add handler but
 * with negative counts. An empty index list removes nothing, but types 4 and 6 still fire their
 * refresh event.
 */
using ProtoNetWorkMessage;
using System;

namespace NetWorkMessage
{
	public class Processergs2c_bag_delete_items : ProcesserBase<gs2c_bag_delete_items, Processergs2c_bag_delete_items>
	{
		public const int ID = 16008;

		public Processergs2c_bag_delete_items()
		{
		}

		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			ItemManager items = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_items;
			int type = m_ProtoObj.type;
			if (type.Equals(1))
			{   //背包
				for (int i = 0; i < m_ProtoObj.indexs.Count; i++)
				{
					// The item is read before RemoveItem so that its id, count and type are still
					// at hand for the notifications below.
					Item item = items.GetItem(m_ProtoObj.indexs[i]);
					items.RemoveItem(m_ProtoObj.indexs[i]);
					// An index with no item is still passed to RemoveItem but raises no events.
					if (item != null)
					{
						// Counts are reported as negatives so activities and tasks see a decrease;
						// a stack of 5 gives -5.
						SingleInstance.SingleInstance<ActivityManager>.instance.CheckByItem(item.ItemID, 0 - item.number);
						SingleInstance.SingleInstance<TaskManager>.instance.BagItemChange(item.ItemID, 0 - item.number);
						SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BLL_UI_UpdateQuickItemNumber, item.ItemID);
                        int ItemId = item.ItemID;
                        // Same fixed ids and item-type checks as in the add handler.
                        if (ItemId.Equals(47000000))
                        {
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.MedalReminder);
                        }
                        int intensifyItemId = item.ItemID;
						if (intensifyItemId.Equals(40000001) || intensifyItemId.Equals(40000002))
						{
							SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.IntensifyReminder);
							SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipIsCanUp);
						}
						int startUpItemId =item.ItemID;
						if (startUpItemId.Equals(40000019) || startUpItemId.Equals(40000020) || startUpItemId.Equals(40000021))
						{
							SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.StartUpReminder);
							SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipIsCanUp);
						}
						if (item.GetItemType == ITEM_TYPE.GEM_ITEM)
						{
							SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.StoneUpReminder);
							SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipIsCanUp);
						}
						if (item.GetItemType == ITEM_TYPE.EXPEND_ITEM && item.detailtype == 1)
						{
							SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BottomReminds, BottomRemindType.Skill, SingleInstance.SingleInstance<TipsManager>.instance.HavCanSkillUp);
							SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.SkillReminder);
						}
					}
				}
			}
			else
			{
				int type2 = m_ProtoObj.type;
				if (type2.Equals(2))
				{   //仓库
					for (int j = 0; j < m_ProtoObj.indexs.Count; j++)
					{
						// Warehouse removals raise no events.
						items.RemoveWhouseItem(m_ProtoObj.indexs[j]);
					}
				}
				else
				{

					int type3 = m_ProtoObj.type;
					if (type3.Equals(4))
					{   //幸运转盘仓库
						for (int k = 0; k < m_ProtoObj.indexs.Count; k++)
						{
							SingleInstance.SingleInstance<LuckyTurntableManager>.instance.RemoveFromDepot(m_ProtoObj.indexs[k]);
						}
						// Raised once after the loop, with -1 in place of a slot index, not once
						// per removed slot.
						SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.LuckyTurntableDepotRefresh, -1);
					}
					else
					{
						int type4 = m_ProtoObj.type;
						if (type4.Equals(6))
						{
							for (int l = 0; l < m_ProtoObj.indexs.Count; l++)
							{
								SingleInstance.SingleInstance<TreasureHuntManager>.instance.RemoveFromDepot(m_ProtoObj.indexs[l]);
							}
							// Same pattern as the turntable depot: one refresh with -1 after all
							// removals.
							SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.TresueHunt_BagRef, -1);
						}
                        else if( m_ProtoObj.type.Equals(7))
                        {
                            for (int l = 0; l < m_ProtoObj.indexs.Count; l++)
                            {
                                // Fashion material removals raise no refresh event here.
                                SingleInstance.SingleInstance<FashionMaterialData>.Instance.RemoveItem(m_ProtoObj.indexs[l]);
                            }
                        }
					}
				}
			}
		}
	}
}
