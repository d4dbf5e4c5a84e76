/*
 * Applies a server notice that one item was added to a container chosen by m_ProtoObj.type: 1 is
 * the bag, 2 is the warehouse list in ItemManager, 4 is the lucky turntable depot, 6 is the
 * treasure hunt depot and 7 is FashionMaterialData. Any other type is ignored, so at most one
 * container changes per message. The bag case does the most work. It stores the item and shows a
 * pickup message. It may then open UIEquipmentTips or auto-equip the item. Finally it fires
 * reminder events keyed on the item id or item type and passes the id to the guide system.
 */
using ProtoNetWorkMessage;
using System;
using System.Collections.Generic;

namespace NetWorkMessage
{
	public class Processergs2c_bag_add_item : ProcesserBase<gs2c_bag_add_item, Processergs2c_bag_add_item>
	{
		/// <summary>
		/// Message id this processor answers to; the matching delete, full-list and change
		/// processors use 16008, 16005 and 16002.
		/// </summary>
		public const int ID = 16007;

		public Processergs2c_bag_add_item()
		{
		}

		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			// Fetched once up front, though only the bag and warehouse cases use it.
			ItemManager items = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_items;
			int type = m_ProtoObj.type;
			if (type.Equals(1))
			{   //背包数据
				Item add = new Item(m_ProtoObj.add_item);
				items.AddItem(add);
				string stringByQuality = SingleInstance.SingleInstance<Helpers>.instance.GetStringByQuality(add.Name, add.Quality);
				// The pickup line is language text 950156 followed by the quality-styled name, an
				// asterisk and the count, so a count of 3 ends in "*3".
				SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950156) + stringByQuality + "*" + add.number);
				// Skill-book check: the item must be expendable with detailtype 1, be for the
				// player's own career, and Helpers.level must be at least UseLevel. The tips panel
				// then opens only for the first active skill whose localized name equals the item
				// name, while the item's m_param2 is 1 and that skill is not learned; break stops
				// any further match.
				if (add.GetItemType == ITEM_TYPE.EXPEND_ITEM && add.detailtype == 1 && add.UseCareer == SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_career && Helpers.level >= add.UseLevel)
				{
					List<Skill> skills = SingleInstance.SingleInstance<MainCharacterSkills>.instance.GetSkills(SkillType.Actively);
                    foreach(var skill in skills)
					{
						if(add.info.m_param2 == 1 && Helpers.Language(skill.GetInfo().m_nameID) == add.Name && !skill.IsLearn())
                        {
							SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIEquipmentTips>().SetItem(null,add);
							break;
                        }
                    }
                }
				// An Equipment value of 0 means the item is not wearable. A wearable item must
				// suit the player's career, or any career when UseCareer is 0, and its EquipLevel
				// must not exceed the player's level.
				if (add.Equipment != 0)
				{
					if (add.UseCareer == SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_career || add.UseCareer == 0)
					{
						if (add.EquipLevel <= SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_level)
						{
							// Looks up what the player already wears in the slot that GetEquipMent
							// maps this item to; null means that slot is empty.
							Item equipMentItem = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMentItem(SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMent(add.Equipment));
                            bool IsGuideProp = UnityCommon.SingleInstance.SingleInstance<UGuideData>.Instance.IsPropGuid(m_ProtoObj.add_item.item_id);
                            if (equipMentItem != null)
							{
								// With the slot filled, the comparison tips open only when the new
								// item's Fighting is strictly higher and no guide is running;
								// equal Fighting shows nothing.
								if (equipMentItem.Fighting < add.Fighting&& !UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
								{
									SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIEquipmentTips>().SetItem(equipMentItem, add);
								}
							}
                            else if (!IsGuideProp)
                            {
								// Empty slot and not a guide prop: an Equipment value of 10 is
								// equipped at once by sending c2gs_equip_item with the new item's
								// PackagePos and the mapped slot. Any other slot instead offers
								// the item in UIEquipmentTips with nothing to compare against.
								if(add.Equipment == 10)
                                {
									c2gs_equip_item c2GS_Equip_Item = new c2gs_equip_item();
									c2GS_Equip_Item.index = add.PackagePos;
									c2GS_Equip_Item.part = (int)SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMent(add.Equipment);
									SingleInstance.SingleInstance<MapServer>.instance.Send(c2GS_Equip_Item, GameCode.cmd_c2gs_equip_item);
								}
                                else
                                {
									SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIEquipmentTips>().SetItem(null, add);
								}
							}
						}
					}
				}
				add = null;
				// From here on the raw add_item from the message is used. The quick-item count,
				// activities and tasks receive the id and the positive count that was added.
				SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BLL_UI_UpdateQuickItemNumber, m_ProtoObj.add_item.item_id);
				SingleInstance.SingleInstance<ActivityManager>.instance.CheckByItem(m_ProtoObj.add_item.item_id, m_ProtoObj.add_item.count);
				SingleInstance.SingleInstance<TaskManager>.instance.BagItemChange(m_ProtoObj.add_item.item_id, m_ProtoObj.add_item.count);
				int id = m_ProtoObj.add_item.item_id;
				// Fixed item ids select extra reminder events. Processergs2c_bag_delete_items
				// checks the same ids, so the two handlers must be changed together.
				if (id.Equals(47000000))
                {
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent( UIEventEnum.MedalReminder);
				}
				int intensifyItemId =m_ProtoObj.add_item.item_id;
				if (intensifyItemId.Equals(40000001) || intensifyItemId.Equals(40000002))
				{
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.IntensifyReminder);
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipIsCanUp);
				}
				int startUpItemId =m_ProtoObj.add_item.item_id;
				if (startUpItemId.Equals(40000019) || startUpItemId.Equals(40000020)|| startUpItemId.Equals(40000021))
				{
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.StartUpReminder);
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipIsCanUp);
				}
				// Gems and skill books (expendable, detailtype 1) also raise their reminders; for
				// skill books the bottom remind carries TipsManager.HavCanSkillUp as its current
				// state.
				if (new Item(m_ProtoObj.add_item).GetItemType == ITEM_TYPE.GEM_ITEM)
				{
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.StoneUpReminder);
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipIsCanUp);
				}
				if (new Item(m_ProtoObj.add_item).GetItemType == ITEM_TYPE.EXPEND_ITEM && new Item(m_ProtoObj.add_item).detailtype == 1)
				{
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BottomReminds, BottomRemindType.Skill, SingleInstance.SingleInstance<TipsManager>.instance.HavCanSkillUp);
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.SkillReminder);
				}
                int itemA = m_ProtoObj.add_item.item_id;
                if (itemA.Equals(40000017))
                {
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_ShabakeChangeLabel);
                }

				#region 道具指引
				// The id reaches UGuideData last, after the bag and all reminders have been
				// updated.
				UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.TriggerPropGuid(m_ProtoObj.add_item.item_id);
				#endregion

				// Returning here keeps the bag case from reaching the other type checks.
				return;
			}
			int type2 =m_ProtoObj.type;
			if (type2.Equals(2))
			{   //仓库数据
				Item add2 = new Item(m_ProtoObj.add_item);
				items.AddWhouseItem(add2);
				return;
			}

			int type3 = m_ProtoObj.type;
			if (type3.Equals(4))
			{   //幸运转盘仓库
				// bind == 1 turns the integer flag into a bool, and the refresh event carries the
				// same slot index given to the depot.
				SingleInstance.SingleInstance<LuckyTurntableManager>.instance.AddToDepot(m_ProtoObj.add_item.item_id, m_ProtoObj.add_item.count, m_ProtoObj.add_item.bind == 1, m_ProtoObj.add_item.index);
				SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.LuckyTurntableDepotRefresh, m_ProtoObj.add_item.index);
			}
			else
			{
				int type4 = m_ProtoObj.type;
				if (type4.Equals(6))
				{ //寻宝仓库
					SingleInstance.SingleInstance<TreasureHuntManager>.instance.AddToDepot(m_ProtoObj.add_item.item_id, m_ProtoObj.add_item.count, m_ProtoObj.add_item.bind == 1, m_ProtoObj.add_item.index);
					// Built from the id alone, only for its name and quality; language text 906204
					// is formatted with the styled name and the count as its two arguments.
					Item item = new Item(m_ProtoObj.add_item.item_id);
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, string.Format(Helpers.Language(906204), SingleInstance.SingleInstance<Helpers>.instance.GetStringByQuality(item.Name, item.Quality), m_ProtoObj.add_item.count));
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.TresueHunt_BagRef, m_ProtoObj.add_item.index);
				}
				else if(m_ProtoObj.type.Equals(7))
				{
					// Fashion materials get a full Item built from the message, like the bag case
					// does.
					Item item =new Item(m_ProtoObj.add_item);
					SingleInstance.SingleInstance<FashionMaterialData>.Instance.AddItem(item);
				}
			}
		}
	}
}
