using System.Collections.Generic;
using CommonEnum;

/// <summary>
/// Data of the fashion list of the character panel: the equipment and wing sets of each career
/// from the item and wing tables, the medals, and the entry chosen.
/// </summary>
public class FashionManager : SingleInstance<FashionManager>
{
    public List<FashionInfo> infos = new List<FashionInfo>();
    public List<Item> warriorMedal = new List<Item>();
    public List<Item> masterMedal = new List<Item>();
    public List<Item> taoistMedal = new List<Item>();
    public FashionNode selectNode;

    public FashionManager()
    {
        FashionEquipmentInfo equipment = new FashionEquipmentInfo(FashionInfo.FashionType.Equipment.ToString());
        foreach (ItemDef def in SingleInstance<ItemDefManager>.instance.data.Values)
        {
            Item item = new Item(def.m_id);
            if (item.Equipment == 0)
                continue;
            bool medal = item.Equipment == (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_MEDAL;
            if (item.UseCareer == 0 || item.UseCareer == (int)Career_Type.Warrior)
                (medal ? warriorMedal : equipment.warriorEquipment).Add(item);
            if (item.UseCareer == 0 || item.UseCareer == (int)Career_Type.Master)
                (medal ? masterMedal : equipment.masterEquipment).Add(item);
            if (item.UseCareer == 0 || item.UseCareer == (int)Career_Type.Taoist)
                (medal ? taoistMedal : equipment.taoistEquipment).Add(item);
        }
        infos.Add(equipment);
        // Wings are the same for every career.
        FashionWingInfo wing = new FashionWingInfo(FashionInfo.FashionType.Wing.ToString());
        wing.warriorWing.AddRange(SingleInstance<WingDefManager>.instance.data.Values);
        wing.masterWing.AddRange(wing.warriorWing);
        wing.taoistWing.AddRange(wing.warriorWing);
        infos.Add(wing);
    }

    public Career_Type career
    {
        get { return (Career_Type)SingleInstance<GameGlobalData>.instance.playerData.m_info.m_career; }
    }

    /// <summary>
    /// Item id of the medal the player wears, 0 for none.
    /// </summary>
    public int selectMedal
    {
        get
        {
            Item medal = SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMentItem(EquipPart.Medal);
            return medal != null ? medal.ItemID : 0;
        }
    }
}
