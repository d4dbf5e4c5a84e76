/*
 * Two property-change processors. The first handles changes for the local player. For type 35 it
 * looks up a FreestyleDef by value, stores a clothing or weapon id on playerData and raises change
 * events. For type 6 it raises a head HP event when the value is above the current HP. Then, if a
 * main controller exists, it passes the change to ChangeStates with true. The second handles any
 * character found by player_id and passes false to ChangeStates. It raises HP events for players
 * and monsters, and for type 35 it rebuilds the character's clothes or weapon mesh.
 */
using UnityEngine;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    /// <summary>
    /// 服务器：属性变化 玩家自己
    /// </summary>
    public class Processergs2c_player_single_property : ProcesserBase<gs2c_player_single_property, Processergs2c_player_single_property>
    {
        public const int ID = 12010;

        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());

            // For type 35, value holds a FreestyleDef id; an id with no def, or a part type other
            // than 1 or 2, changes nothing in this block.
            if (m_ProtoObj.type == 35)
            {   //换色
                FreestyleDef fd = SingleInstance<FreestyleDefManager>.Instance.GetDataByID((int)m_ProtoObj.value);
                if (fd != null)
                {
                    if (fd.m_part_type==1)
                    {
                        // When deadlineEvent is 1 the slot is cleared to 0 instead of storing
                        // value. For example, value 501 stores 0 when deadlineEvent is 1 and
                        // stores 501 when it is 0.
                        SingleInstance<GameGlobalData>.Instance.playerData.m_info.m_fashionID =
                            m_ProtoObj.deadlineEvent == 1 ? 0 : (int)m_ProtoObj.value;
                        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.MainPlayerClotheChange);
                        // In the expiry case ShowElitesPanel is raised after the clothing change
                        // event; the weapon branch below raises ShowDefault instead.
                        if (m_ProtoObj.deadlineEvent == 1)
                        {
                            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ShowElitesPanel);
                        }
                    }
                    else if (fd.m_part_type==2)
                    {
                        SingleInstance<GameGlobalData>.Instance.playerData.m_info.m_weaponeID =
                            m_ProtoObj.deadlineEvent == 1 ? 0 : (int)m_ProtoObj.value;
                        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.MainPlayerWeaponChange);
                        if (m_ProtoObj.deadlineEvent == 1)
                        {
                             SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ShowDefault);
                        }
                    }
                }
            }


            //ui数据修改
            if (MainCharacter.instance.m_control != null && MainCharacter.instance.m_control.m_info.m_objType.Equals(OBJECT_TYPE.NTYPE_PLAYER))
            {
                // m_HP is read before ChangeStates runs at the end, so the event fires only when
                // the new HP is higher than the stored one. Stored 80 with value 100 fires the
                // event; value 60 does not.
                if (m_ProtoObj.type.Equals(6) &&
                    MainCharacter.instance.m_control.m_info.m_HP < (int)m_ProtoObj.value)
                {
                    SingleInstance<UIEventManager>.instance.OnEvent<int, int>(
                        UIEventEnum.MainHeadHpInfoChange,
                        (int)m_ProtoObj.value,
                        MainCharacter.instance.m_control.m_info.m_maxHP);
                }
            }

            if (MainCharacter.instance != null && MainCharacter.instance.m_control != null)
            {
                // Every property type reaches ChangeStates here, including 35 and 6, after the UI
                // events above.
                MainCharacter.instance.m_control.ChangeStates(m_ProtoObj.type, m_ProtoObj.value, true);                
            }
        }
    }

    /// <summary>
    /// 服务器：属性变化 单位属性同步
    /// </summary>
    public class Processergs2c_player_single_property_sync : ProcesserBase<gs2c_player_single_property_sync, Processergs2c_player_single_property_sync>
    {
        public const int ID = 12011;

        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
            // An unknown id skips all updates, including the type 35 block, which also checks
            // character for null.
            CharacterBase character = SingleInstance<CharacterManager>.instance.GetCharacter(m_ProtoObj.player_id);
            if (character != null)
            {
                if (character.m_info.m_objType.Equals(OBJECT_TYPE.NTYPE_PLAYER))
                {
                    switch (m_ProtoObj.type)
                    {
                        case 6:
                            // The head bar only updates for the selected player when HP goes up.
                            if (character.m_info.m_HP < (int)m_ProtoObj.value &&
                                 SingleInstance<GameGlobalData>.instance.m_seleteChatacter != null
                                && SingleInstance<GameGlobalData>.instance.m_seleteChatacter.m_info.m_ID == character.m_info.m_ID)
                            {
                                SingleInstance<UIEventManager>.instance.OnEvent<int, int>(
                                   UIEventEnum.OtherHeadHpInfoChange,
                                   (int)m_ProtoObj.value,
                                   character.m_info.m_maxHP);

                            }
                            break;
                        default:
                            break;

                    }

                }

                // ChangeStates runs after the player HP check, so that comparison sees m_HP as it
                // was before this call.
                character.ChangeStates(m_ProtoObj.type, m_ProtoObj.value, false);
                if (character.m_info.m_objType.Equals(OBJECT_TYPE.NTYPE_MONSTER))
                {
                    switch (m_ProtoObj.type)
                    {
                        case 6:
                            // For a monster, the HP event fires only when the selected character
                            // is not this monster but is itself a monster. When nothing is
                            // selected, the inner check fails and nothing happens.
                            if (SingleInstance<GameGlobalData>.instance.m_seleteChatacter == null ||
                                SingleInstance<GameGlobalData>.instance.m_seleteChatacter.m_info.m_ID != character.m_info.m_ID)
                            {
                                if (SingleInstance<GameGlobalData>.instance.m_seleteChatacter != null
                                    && SingleInstance<GameGlobalData>.instance.m_seleteChatacter.m_info.m_objType
                                    == OBJECT_TYPE.NTYPE_MONSTER)
                                {
                                    // m_HP is written straight from value before the event, so the
                                    // event carries the new HP together with the stored max HP.
                                    character.m_info.m_HP = (int)m_ProtoObj.value;
                                    SingleInstance<UIEventManager>.instance.OnEvent<int, int>(
                                        UIEventEnum.BindMonsterHpInfoChang,
                                        character.m_info.m_HP,
                                        character.m_info.m_maxHP);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            // This block runs for any character type and comes after the HP handling and
            // ChangeStates above.
            if (character != null && m_ProtoObj.type == 35)
            {   //时装换色
               
                //换装
                    FreestyleDef fd = SingleInstance<FreestyleDefManager>.Instance.GetDataByID((int)m_ProtoObj.value);
                    if (fd != null)
                    {
                        if (fd.m_part_type==1)
                        {
                            string modelname = string.Empty;
                            // A null or empty m_modelName falls back to the career's default model
                            // name from Helpers.
                            if (character.m_info.m_modelName == null || character.m_info.m_modelName.Equals(string.Empty))
                            {   //为空，返回职业默认的模型名字
                                modelname = SingleInstance<Helpers>.Instance.AccordingCareerGetModelName(character.m_info.m_career);
                            }
                            else
                            {
                                modelname = character.m_info.m_modelName;
                            }
                            
                            // Expiry (deadlineEvent 1) stores 0 as the fashion id, so the check
                            // below keeps the base model name and SetClothes receives that name.
                            character.m_info.m_fashionID = m_ProtoObj.deadlineEvent == 1 ? 0 : (int)m_ProtoObj.value;
                            FreestyleDef fdDef = SingleInstance<FreestyleDefManager>.Instance.GetDataByID(character.m_info.m_fashionID);
                            if (null != fdDef)
                            {
                                if (character.m_info.m_fashionID != 0)
                                {
                                    modelname = fdDef.m_model_id;
                                }
                            }

                            character.SetClothes(modelname);
                        }
                        else if (fd.m_part_type==2)
                        {
                            character.m_info.m_weaponeID = m_ProtoObj.deadlineEvent == 1 ? 0 : (int)m_ProtoObj.value;
                            // The base weapon item is looked up from the synced character's
                            // m_weaponConfigID.
                            ItemDef itemdef = SingleInstance<ItemDefManager>.instance.GetDataByID(character.m_info.m_weaponConfigID);
                            // The strengthen level and attri come from the local player's own
                            // weapon slot in GameGlobalData; if that slot or its item is empty,
                            // both stay 0.
                            EquipMent equip = SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMent(CommonEnum.EquipPart.Weapon);
                            FreestyleDef fweapon = SingleInstance<FreestyleDefManager>.Instance.GetDataByID(character.m_info.m_weaponeID);
                            int strenlv = 0;
                            int attri = 0;
                            string modelname = string.Empty;
                            if (null != equip)
                            {
                                if (null != equip.m_Item)
                                {
                                    strenlv = equip.m_curStrongLv;
                                    // attri combines star and quality: EquipStart 3 with
                                    // EquipQuality 2 gives 3 + 2 * 10 = 23.
                                    attri = equip.EquipStart + equip.EquipQuality * 10;
                                }
                            }
                            // The item mesh is used only when no FreestyleDef exists for the
                            // weapon id. If a def exists but the id is 0, modelname stays empty.
                            // With deadlineEvent 1 the id is 0, so the item mesh is chosen only if
                            // GetDataByID(0) returns null.
                            if (null != itemdef && null == fweapon)
                            {   //处理更新数据的时候，策划表上的字段没有更新
                                modelname = itemdef.m_equipMesh;
                            }
                            else if (null != fweapon && character.m_info.m_weaponeID != 0)
                            {
                                modelname = fweapon.m_model_id;
                            }
                            // ChangeWeaponMesh receives the chosen name, the constant 1, the
                            // strengthen level and attri.
                            character.m_meshController.ChangeWeaponMesh(modelname, 1, strenlv, attri);
                        }
                    }
                }
           


        }
		
    }
}
