/*
 * Holds the player's equipment slots, one EquipMent per CommonEnum.EquipPart value below Length,
 * and answers lookups by part, by item ID and by item type. Init fills the slots from the
 * player-property message, and SetEquipMent updates one slot from a sync event and then fires the
 * equipment UI events. When the changed slot is Weapon or Clothe, CheakIsNeedChangeModel routes to
 * ChangeWeaponMesh or ChangeClotheMesh. Those write the new config ID and model name to both the
 * global player data and the main character's info, so the two copies stay matched. The Hav*
 * properties scan the slots to report whether any non-medal slot can currently be improved.
 */
using ProtoNetWorkMessage;
using SingleInstance;
using UnityEngine;

public class EquipMents
{
    /// <summary>
    /// Indexed by (int)CommonEnum.EquipPart. The constructor and Init store only non-null EquipMent
    /// objects here, so the lookups below read m_equips[i].m_Item without first checking the slot
    /// itself for null.
    /// </summary>
    public EquipMent[] m_equips;

    //当前选中的部位
    public CommonEnum.EquipPart m_CurrentPart;

    public EquipMents()
    {
        // Length serves as the slot count, so each part value from 0 up to Length - 1 maps to
        // exactly one array entry.
        m_equips = new EquipMent[(int)CommonEnum.EquipPart.Length];
        for (int i = 0; i < m_equips.Length; ++i)
        {
            m_equips[i] = new EquipMent(i);
        }
    }

    //是否有可以强化的解锁状态
    public bool HavCanIncreaseEquip
    {
        // Returns false at once while the strengthen function is locked. Otherwise it returns true
        // as soon as one slot not holding the medal reports IsCanIncrease, and false if none does.
        get
        {
            //是否解锁
            if (!SingleInstance.SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Strong_Fun))
            {
                return false;
            }

            // The worn medal is fetched once so the loop can skip the slot whose item equals it;
            // with no medal worn, no slot is skipped.
            Item medal = GetEquipMentItem(CommonEnum.EquipPart.Medal);

            foreach (var equipMent in m_equips)
            {
                if (medal != null && equipMent.m_Item != null && equipMent.m_Item.Equals(medal))
                {
                    continue;
                }
                if (equipMent.IsCanIncrease)
                {
                    return true;
                }
            }
            return false;
        }
    }

    //是否有可以升级的解锁状态
    public bool HavCanUpMedal
    {
        // True only when a medal is worn, its MedalDef is found, and every requirement below
        // holds; a missing medal or a missing definition gives false.
        get
        {
            Item medal = GetEquipMentItem(CommonEnum.EquipPart.Medal);

            if (medal != null)
            {
                MedalDef medalDef = SingleInstance<MedalDefManager>.instance.GetDataByID(medal.ItemID);
                if (medalDef != null)
                {
                    // m_cost_item is "itemId,count;itemId,count" (UIMedal reads it so): the main
                    // material is the first pair, for example "1001,5;" meaning five of package
                    // item 1001. Both parts must parse as int.
                    string[] costItemStrs = medalDef.m_cost_item.Split(';')[0].Split(',');

                    // Item count, honor and bind coin each need to be at least the cost, but the
                    // player level must be strictly above m_level: with m_level 30, level 30 fails
                    // and level 31 passes.
                    if (Helpers.playerData.m_items.GetPackageIDItemNum(int.Parse(costItemStrs[0])) >= int.Parse(costItemStrs[1]) &&
                        MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.Info.m_honor >= medalDef.m_cost_honor &&
                        Helpers.playerData.m_bindCoin >= medalDef.m_cost_coin &&
                        Helpers.playerInfo.m_level > medalDef.m_level)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    //是升级
    public bool HavCanUpStart
    {
        // Same scan as HavCanIncreaseEquip, gated by the equipment-star unlock and testing
        // IsCanStartUp on each non-medal slot.
        get
        {
            //是否解锁
            if (!SingleInstance.SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Equipment_Star))
            {
                return false;
            }

            Item medal = GetEquipMentItem(CommonEnum.EquipPart.Medal);

            foreach (var equipMent in m_equips)
            {
                if (medal != null && equipMent.m_Item != null && equipMent.m_Item.Equals(medal))
                {
                    continue; ;
                }
                if (equipMent.IsCanStartUp)
                {
                    return true;
                }
            }
            return false;
        }
    }

    //宝石
    public bool HavCanUpStone
    {
        // Same scan again, gated by the gem unlock and testing IsCanStoneUp on each non-medal
        // slot.
        get
        {
            //是否解锁
            if (!SingleInstance.SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Gem_Fun))
            {
                return false;
            }

            Item medal = GetEquipMentItem(CommonEnum.EquipPart.Medal);

            foreach (var equipMent in m_equips)
            {
                if (medal != null && equipMent.m_Item != null && equipMent.m_Item.Equals(medal))
                {
                    continue;
                }

                if (equipMent.IsCanStoneUp)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Returns null for the Length sentinel or any larger value; only the upper bound is checked
    /// before indexing.
    /// </summary>
    public EquipMent GetEquipMent(CommonEnum.EquipPart part)
    {
        if ((int)part >= (int)CommonEnum.EquipPart.Length)
            return null;
        return m_equips[(int)part];
    }

    /// <summary>
    /// Scans every slot without breaking, so if two slots held the same item ID the later index
    /// would win. With no match, part stays Length and the overload above returns null.
    /// </summary>
    public EquipMent GetEquipMent(long ID)
    {
        CommonEnum.EquipPart part = CommonEnum.EquipPart.Length;
        for (int i = 0; i < m_equips.Length; ++i)
        {
            if (m_equips[i].m_Item != null)
            {
                if (m_equips[i].m_Item.ID.Equals(ID))
                {
                    part = (CommonEnum.EquipPart)i;
                }
            }
        }
        return GetEquipMent(part);
    }


    /// <summary>
    /// Maps an item type to the slot it should go into. An unmatched type returns Length, which
    /// GetEquipMent and GetEquipMentItem treat as no slot.
    /// </summary>
    public CommonEnum.EquipPart GetEquipMent(int _equipMentType)
    {
        CommonEnum.EquipPart part = CommonEnum.EquipPart.Length;
        switch (_equipMentType)
        {
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_WEAPON: part = CommonEnum.EquipPart.Weapon; break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_OFFHAND: part = CommonEnum.EquipPart.Assistant; break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_CLOTH: part = CommonEnum.EquipPart.Clothe; break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_CAP: part = CommonEnum.EquipPart.Head; break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_BELT: part = CommonEnum.EquipPart.Belt; break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_BOOTS: part = CommonEnum.EquipPart.Boot; break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_NECKLACE: part = CommonEnum.EquipPart.NeckLace; break;
            // For two-slot types: if exactly one side is empty, that side is chosen; otherwise the
            // weaker side is replaced. For example, left Fighting 500 and right 300 gives
            // RightBracelet, while equal values or both sides empty give LeftBracelet.
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_BRACELET:
                if (m_equips[(int)CommonEnum.EquipPart.LeftBracelet].m_Item == null && m_equips[(int)CommonEnum.EquipPart.RightBracelet].m_Item != null)
                {
                    part = CommonEnum.EquipPart.LeftBracelet;
                }
                else if (m_equips[(int)CommonEnum.EquipPart.LeftBracelet].m_Item != null && m_equips[(int)CommonEnum.EquipPart.RightBracelet].m_Item == null)
                {
                    part = CommonEnum.EquipPart.RightBracelet;
                }
                else if (m_equips[(int)CommonEnum.EquipPart.LeftBracelet].m_Item != null && m_equips[(int)CommonEnum.EquipPart.RightBracelet].m_Item != null &&
                    m_equips[(int)CommonEnum.EquipPart.LeftBracelet].m_Item.Fighting > m_equips[(int)CommonEnum.EquipPart.RightBracelet].m_Item.Fighting)
                {
                    part = CommonEnum.EquipPart.RightBracelet;
                }
                else
                {
                    part = CommonEnum.EquipPart.LeftBracelet;
                }
                break;
            // Same left/right choice as for bracelets, applied to the two ring slots.
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_RING:

                if (m_equips[(int)CommonEnum.EquipPart.LeftRing].m_Item == null && m_equips[(int)CommonEnum.EquipPart.RightRing].m_Item != null)
                {
                    part = CommonEnum.EquipPart.LeftRing;
                }
                else if (m_equips[(int)CommonEnum.EquipPart.LeftRing].m_Item != null && m_equips[(int)CommonEnum.EquipPart.RightRing].m_Item == null)
                {
                    part = CommonEnum.EquipPart.RightRing;
                }
                else if (m_equips[(int)CommonEnum.EquipPart.LeftRing].m_Item != null && m_equips[(int)CommonEnum.EquipPart.RightRing].m_Item != null &&
                    m_equips[(int)CommonEnum.EquipPart.LeftRing].m_Item.Fighting > m_equips[(int)CommonEnum.EquipPart.RightRing].m_Item.Fighting)
                {
                    part = CommonEnum.EquipPart.RightRing;
                }
                else
                {
                    part = CommonEnum.EquipPart.LeftRing;
                }
                break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_MEDAL: part = CommonEnum.EquipPart.Medal; break;

            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_MU_BIKING: part = CommonEnum.EquipPart.MaBiKing; break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_HU_SHENKING: part = CommonEnum.EquipPart.HuShenKing; break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_FU_HUOKING: part = CommonEnum.EquipPart.FuHuoKing; break;
        }
        return part;
    }

    /// <summary>
    /// Returns null both for an out-of-range part and for an empty slot.
    /// </summary>
    public Item GetEquipMentItem(CommonEnum.EquipPart part)
    {
        if ((int)part >= (int)CommonEnum.EquipPart.Length)
            return null;
        return m_equips[(int)part].m_Item;
    }

    /// <summary>
    /// Same last-match scan as GetEquipMent(long), but returns the item itself, or null when no
    /// slot holds that ID.
    /// </summary>
    public Item GetEquipMentItemByID(long ID)
    {
        Item retI = null;
        for (int i = 0; i < m_equips.Length; ++i)
        {
            if (m_equips[i].m_Item != null)
            {
                if (m_equips[i].m_Item.ID.Equals(ID))
                {
                    retI = m_equips[i].m_Item;
                }
            }
        }
        return retI;
    }

    /// <summary>
    /// Unlike GetEquipMent(int), two-slot types always read the left slot here, so a ring worn only
    /// in RightRing yields null. Unknown types also yield null.
    /// </summary>
    public Item GetEquipMentItem(int _equipMentType)
    {
        Item item = null;
        switch (_equipMentType)
        {
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_WEAPON: item = GetEquipMentItem(CommonEnum.EquipPart.Weapon); break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_OFFHAND: item = GetEquipMentItem(CommonEnum.EquipPart.Assistant); break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_CLOTH: item = GetEquipMentItem(CommonEnum.EquipPart.Clothe); break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_CAP: item = GetEquipMentItem(CommonEnum.EquipPart.Head); break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_BELT: item = GetEquipMentItem(CommonEnum.EquipPart.Belt); break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_BOOTS: item = GetEquipMentItem(CommonEnum.EquipPart.Boot); break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_NECKLACE:item = GetEquipMentItem(CommonEnum.EquipPart.NeckLace); break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_BRACELET:item = GetEquipMentItem(CommonEnum.EquipPart.LeftBracelet); break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_RING: item = GetEquipMentItem(CommonEnum.EquipPart.LeftRing); break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_MEDAL: item = GetEquipMentItem(CommonEnum.EquipPart.Medal); break;

            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_MU_BIKING: item = GetEquipMentItem(CommonEnum.EquipPart.MaBiKing); break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_HU_SHENKING: item = GetEquipMentItem(CommonEnum.EquipPart.HuShenKing); break;
            case (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_FU_HUOKING: item = GetEquipMentItem(CommonEnum.EquipPart.FuHuoKing); break;
        }
        return item;
    }

    /// <summary>
    /// message.part indexes m_equips directly, so it must be below EquipPart.Length. For 1 and 0,
    /// message.index is passed to the slot's EquipPutON or EquipGetOFF; -1 empties the slot
    /// directly. Any other is_equip value changes nothing, yet all the events at the end still
    /// fire.
    /// </summary>
    public void SetEquipMent(ProtoNetWorkMessage.gs2c_sync_equip_event message)
    {
        //装备就要把原来的位置空出来
        // 0 表示脱掉装备 1表示穿上装备
        switch (message.is_equip)
        {
            case 0:
                m_equips[message.part].EquipGetOFF(message.index);
                //这里加非主角类型的判断是为了只有主角换装的时候才改变头顶职业形象
                if (message.part != 13 && message.part != 14 && message.part != 15)
                {
                    UIEventManager.instance.OnEvent(UIEventEnum.MainPlayerEquipChange, message.part);
                }
                // Runs after the slot has changed, so the mesh code reads the new item rather than
                // the old one.
                CheakIsNeedChangeModel(message.part);
                break;
            case 1:
                m_equips[message.part].EquipPutON(message.index);
                //这里加非主角类型的判断是为了只有主角换装的时候才改变头顶职业形象
                if (message.part != 13 && message.part != 14 && message.part != 15)
                {
                    UIEventManager.instance.OnEvent(UIEventEnum.MainPlayerEquipChange, message.part);
                }
                CheakIsNeedChangeModel(message.part);
                break;
            case -1:
                m_equips[message.part].m_Item = null;
                //这里加非主角类型的判断是为了只有主角换装的时候才改变头顶职业形象
                if (message.part != 13 && message.part != 14 && message.part != 15)
                {
                    UIEventManager.instance.OnEvent(UIEventEnum.MainPlayerEquipChange, message.part);
                }
                CheakIsNeedChangeModel(message.part);
                break;
        }
        // These fire for every sync message, so the reminder checks above and the open equipment
        // panels recompute from the updated slots.
        UIEventManager.instance.OnEvent(UIEventEnum.StoneUpReminder);
        UIEventManager.instance.OnEvent(UIEventEnum.IntensifyReminder);
        UIEventManager.instance.OnEvent(UIEventEnum.MedalReminder);
        UIEventManager.instance.OnEvent(UIEventEnum.StartUpReminder);
        UIEventManager.instance.OnEvent(UIEventEnum.EquipIsCanUp);
        UIEventManager.instance.OnEvent(UIEventEnum.EquipIntensifyRef);
        UIEventManager.instance.OnEvent(UIEventEnum.EquipBaptizeRef);
        UIEventManager.instance.OnEvent(UIEventEnum.GemInlayEquipRef);
        UIEventManager.instance.OnEvent(UIEventEnum.EquipUpStartRef);
    }

    /// <summary>
    /// Part_infos are applied first and equips second, so an equips entry replaces the EquipMent
    /// built from part_infos at the same index. Indexes of Length or more are skipped. Slots
    /// missing from both lists keep their existing objects.
    /// </summary>
    public void Init(ProtoNetWorkMessage.gs2c_player_property message)
    {
        foreach (part_info info in message.part_infos)
        {
            EquipMent equipOBJ = null;
            if (info.index < (int)CommonEnum.EquipPart.Length)
            {
                equipOBJ = new EquipMent(info);
                m_equips[info.index] = equipOBJ;
            }
        }

        foreach (item_info info in message.equips)
        {
            EquipMent equipOBJ = null;
            if (info.index < (int)CommonEnum.EquipPart.Length)
            {
                equipOBJ = new EquipMent(info);
                m_equips[info.index] = equipOBJ;
                // Only the config IDs are copied here. CheakIsNeedChangeModel is not called, so no
                // model name is worked out at this point.
                if (info.index == (int)CommonEnum.EquipPart.Clothe)//衣服
                {
                    SingleInstance<GameGlobalData>.instance.playerData.m_info.m_configID = info.item_id;
                }
                if (info.index == (int)CommonEnum.EquipPart.Weapon)//武器
                {
                    SingleInstance<GameGlobalData>.instance.playerData.m_info.m_weaponConfigID = info.item_id;
                }
            }
        }
    }

    //更换外形
    private void ChangeClotheMesh(Item m_Item)
    {
        // The model name is resolved in order: career default, then the item's EquipMesh, then a
        // fashion model. Each later step overrides the earlier one when it is present.
        string strHaveAutonym = string.Empty;

        strHaveAutonym = SingleInstance.SingleInstance<Helpers>.Instance.AccordingCareerGetModelName(MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_career);

        // Both config IDs are reset first, so removing the clothes leaves 0 rather than the
        // previous item's ID.
        SingleInstance<GameGlobalData>.instance.playerData.m_info.m_configID = 0;
        MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_configID = 0;
        //这样才能每次初始换外形的时候让他变成普通装备的名称
        if (m_Item != null && m_Item.EquipMesh != null && m_Item.EquipMesh != string.Empty)
        {
            strHaveAutonym = m_Item.EquipMesh;

            //如果是版本装备就得分割
            if (m_Item.UseCareer.Equals(0))
            {
                string[] strsNormal = SingleInstance.SingleInstance<Helpers>.instance.NormalDecode(m_Item.EquipMesh);
                switch (MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_career)
                {
                    case 1:
                        strHaveAutonym = strsNormal[0]; break;
                    case 2:
                        strHaveAutonym = strsNormal[1]; break;
                    case 3:
                        strHaveAutonym = strsNormal[2]; break;

                    default:
                        strHaveAutonym = string.Empty; break;
                }
            }

            MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_configID = m_Item.ItemID;
            SingleInstance<GameGlobalData>.instance.playerData.m_info.m_configID = m_Item.ItemID;
        }

        // A fashion ID that has a FreestyleDef overrides whichever model was chosen above, while
        // the config IDs still reflect the worn clothes.
        FreestyleDef freestyleDef = SingleInstance<FreestyleDefManager>.Instance.GetDataByID(SingleInstance<GameGlobalData>.instance.playerData.m_info.m_fashionID);
        if (freestyleDef != null)
        {
            strHaveAutonym = freestyleDef.m_model_id;
        }

        // Both copies are written before MainPlayerClotheChange fires, so listeners see global
        // player data and the main character in agreement.
        SingleInstance<GameGlobalData>.instance.playerData.m_info.m_modelName = strHaveAutonym;
        MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_modelName = strHaveAutonym;

        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.MainPlayerClotheChange);
    }

    //更换武器形
    private void ChangeWeaponMesh(Item m_Item)
    {
        // A null item sets both weapon config IDs to 0. MainPlayerWeaponChange fires in both
        // branches.
        if (m_Item == null)
        {
            MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_weaponConfigID = 0;
            SingleInstance<GameGlobalData>.instance.playerData.m_info.m_weaponConfigID = 0;

            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.MainPlayerWeaponChange);
            return;
        }
        MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_weaponConfigID = m_Item.ItemID;
        SingleInstance<GameGlobalData>.instance.playerData.m_info.m_weaponConfigID = m_Item.ItemID;

        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.MainPlayerWeaponChange);
    }

    /// <summary>
    /// Only the Weapon and Clothe parts lead to a mesh change; any other part passes through with
    /// no effect. An emptied slot and a filled slot end in the same Change call: the early returns
    /// just pass null explicitly.
    /// </summary>
    private void CheakIsNeedChangeModel(int _part)
    {
        int weapon = (int)CommonEnum.EquipPart.Weapon;
        int clothe = (int)CommonEnum.EquipPart.Clothe;

        if (_part.Equals(weapon) && m_equips[weapon].m_Item == null)//武器改变，并且武器为空
        {
            //把这个武器模型改为空
            ChangeWeaponMesh(null);
            return;
        }
        if (_part.Equals(clothe) && m_equips[clothe].m_Item == null)//布甲改变，并且衣服为空
        {
            //把当前的衣服模型改为他自己的名称
            ChangeClotheMesh(null);
            return;
        }

        //武器有更改
        if (_part.Equals(weapon))
        {
            //找出当前武器的名称并设置武器的模型名称
            ChangeWeaponMesh(m_equips[weapon].m_Item);
        }

        //有穿装备
        if (_part.Equals(clothe))
        {
            //找出当前衣服模型名称
            ChangeClotheMesh(m_equips[clothe].m_Item);
        }
    }
}
