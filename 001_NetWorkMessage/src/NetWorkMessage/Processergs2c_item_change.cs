/*
 * Applies field changes to one existing slot, chosen by m_ProtoObj.index, in the container picked
 * by temp. Values 1 and 2 go to ItemManager through ChangeItem and ChangePackageItem, 7 goes to
 * FashionMaterialData, and other values are ignored.
 */
using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_item_change : ProcesserBase<gs2c_item_change, Processergs2c_item_change>
	{
		public const int ID = 16002;

		public Processergs2c_item_change()
		{
		}

		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			ItemManager items = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_items;
			switch (m_ProtoObj.temp)
			{
			case 1:
				//背包
				items.ChangeItem(m_ProtoObj.index, m_ProtoObj.changes);
				break;
			case 2:
				//仓库
				items.ChangePackageItem(m_ProtoObj.index, m_ProtoObj.changes);
				break;
			// The depots take only the first change's value, cast to int, and drop any further
			// changes. An empty list leaves both the depot and the UI untouched. The refresh event
			// carries the changed slot index.
			case 4:
				//幸运转盘仓库
				if (m_ProtoObj.changes.Count > 0)
				{
					SingleInstance.SingleInstance<LuckyTurntableManager>.instance.ChangeDepot(m_ProtoObj.index, (int)m_ProtoObj.changes[0].value);
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.LuckyTurntableDepotRefresh, m_ProtoObj.index);
				};
				break;
			case 6:
				// Same single-value rule as case 4, applied to the treasure hunt depot.
				if (m_ProtoObj.changes.Count > 0)
				{
					SingleInstance.SingleInstance<TreasureHuntManager>.instance.ChangeDepot(m_ProtoObj.index, (int)m_ProtoObj.changes[0].value);
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.TresueHunt_BagRef, m_ProtoObj.index);
				};
				break;
            case 7:
                SingleInstance.SingleInstance<FashionMaterialData>.Instance.UpdataItem(m_ProtoObj.index, m_ProtoObj.changes);
                break;
			default:
				break;
			}

		}
	}
}
