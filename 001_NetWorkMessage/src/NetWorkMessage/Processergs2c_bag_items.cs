/*
 * Loads a full container list sent by the server. ItemManager.PackageListInit always receives the
 * whole message, whatever its type. For type 7, FashionMaterialData is also rebuilt from the same
 * message in a fixed order: ClearData, then Init, then PackageListInit.
 */
using ProtoNetWorkMessage;
using System;

namespace NetWorkMessage
{
	public class Processergs2c_bag_items : ProcesserBase<gs2c_bag_items, Processergs2c_bag_items>
	{
		public const int ID = 16005;

		public Processergs2c_bag_items()
		{
		}

		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			ItemManager items = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_items;
			items.PackageListInit(m_ProtoObj);
            if(m_ProtoObj.type.Equals(7))
            {
                 SingleInstance.SingleInstance<FashionMaterialData>.Instance.ClearData();
                 SingleInstance.SingleInstance<FashionMaterialData>.Instance.Init();
                 SingleInstance.SingleInstance<FashionMaterialData>.Instance.PackageListInit(m_ProtoObj);
            }

		}
	}
}
