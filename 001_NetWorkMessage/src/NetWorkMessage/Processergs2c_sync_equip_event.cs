/*
 * Applies an equipment change broadcast by the server. For the player's own id the message goes to
 * EquipMents.SetEquipMent. For another loaded character, part 1 swaps the body model, part 5 swaps
 * the weapon, and other parts change nothing. MessageProperties.SetData runs for 1, 2 and 3 after
 * every message, including messages about characters that aren't loaded.
 */
using ProtoNetWorkMessage;
using System;

namespace NetWorkMessage
{
	public class Processergs2c_sync_equip_event : ProcesserBase<gs2c_sync_equip_event, Processergs2c_sync_equip_event>
	{
		public const int ID = 17006;

		public Processergs2c_sync_equip_event()
		{
		}

		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			if (m_ProtoObj.player_id.Equals(SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_ID))
			{
				EquipMents equips = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_equips;
				equips.SetEquipMent(m_ProtoObj);
			}
			else
			{
				// The as-cast yields null for characters that are not MessageCharacterController,
				// and these are skipped just like unknown ids.
				MessageCharacterController messageCharacterController = SingleInstance.SingleInstance<CharacterManager>.instance.GetCharacter(m_ProtoObj.player_id) as MessageCharacterController;
				if (messageCharacterController != null)
				{
					if (m_ProtoObj.part.Equals(1))
					{
						messageCharacterController.m_info.m_configID = m_ProtoObj.equip_data_id;
						ItemDef dataByID = SingleInstance.SingleInstance<ItemDefManager>.instance.GetDataByID(m_ProtoObj.equip_data_id);
						if (dataByID != null)
						{
							messageCharacterController.m_info.m_modelName = dataByID.m_equipMesh;
							// When m_usecareer is 0, m_equipMesh is decoded into a list, and
							// careers 1, 2 and 3 take entries 0, 1 and 2. Any other career gets an
							// empty model name here.
							if (dataByID.m_usecareer.Equals(0))
							{
								string[] meshNames = SingleInstance.SingleInstance<Helpers>.instance.NormalDecode(dataByID.m_equipMesh);
								switch (messageCharacterController.m_info.m_career)
								{
								default:
									messageCharacterController.m_info.m_modelName = string.Empty;
									break;
								case 1:
									messageCharacterController.m_info.m_modelName = meshNames[0];
									break;
								case 2:
									messageCharacterController.m_info.m_modelName = meshNames[1];
									break;
								case 3:
									messageCharacterController.m_info.m_modelName = meshNames[2];
									break;
								}
							}
						}
						else
						{
							// Without an ItemDef for the id, the career's default model constant
							// is used; careers outside 1 to 4 get an empty name.
							switch (messageCharacterController.m_info.m_career)
							{
							default:
								messageCharacterController.m_info.m_modelName = string.Empty;
								break;
							case 1:
								messageCharacterController.m_info.m_modelName = CONST.ZSINIT_MODEL;
								break;
							case 2:
								messageCharacterController.m_info.m_modelName = CONST.FSINIT_MODEL;
								break;
							case 3:
								messageCharacterController.m_info.m_modelName = CONST.DSINIT_MODEL;
								break;
							case 4:
								messageCharacterController.m_info.m_modelName = CONST.CKINIT_MODEL;
								break;
							}
						}

						// Called once m_modelName has been settled by whichever branch ran.
						messageCharacterController.ChangeModelMesh();
					}
					else if (m_ProtoObj.part == 5)
					{
						messageCharacterController.m_info.m_weaponConfigID = m_ProtoObj.equip_data_id;
						messageCharacterController.ChangeWeaponMesh();
					}
				}
			}
			SingleInstance.SingleInstance<MessageProperties>.instance.SetData(1);
			SingleInstance.SingleInstance<MessageProperties>.instance.SetData(2);
			SingleInstance.SingleInstance<MessageProperties>.instance.SetData(3);
		}
	}
}
