/*
 * Models one equipment slot of the player: the item worn at a body-part index, its strengthen
 * level, its star quality and star count, and the gems socketed in it. Constructors fill the slot
 * from network messages. AttributeInfos then derives the strengthen bonuses, the gem sums, the
 * star ID and its bonus table from the item's base attributes and lookups in the config managers.
 * EquipPutON and EquipGetOFF swap items with the player's package and end by calling
 * AttributeInfos, so the derived tables follow the worn item, while the strengthen level, the star
 * values and the gems stay on the slot. The Get methods turn attribute tables into "name:value"
 * strings, and the IsCan properties check coin, materials and level against config costs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SingleInstance;
using ProtoNetWorkMessage;

public class EquipMent
{
    /// <summary>
    /// Null means the slot is empty; AttributeInfos then sets the star ID to 0 and leaves the base
    /// attribute table null.
    /// </summary>
    public Item m_Item = null;  //装备

    /// <summary>
    /// Body-part index; it forms one digit group of the strengthen cost ID in CalculateAttribute
    /// and IsCanIncrease, and in SetEquipStart only index 1 raises the weapon texture event.
    /// </summary>
    public int m_index = -1;    //部位

    /// <summary>
    /// Level used for the strengthen bonuses; within this class only the message constructors and
    /// ChangeEquipStrongAttribute set it, and it stays on the slot when items are swapped.
    /// </summary>
    public int m_curStrongLv = 0;   //强化等级

    /// <summary>
    /// Copied from the server message in both message constructors; nothing else in this class
    /// changes it.
    /// </summary>
    public int failNum;   //强化失败次数
   
    /// <summary>
    /// Item ID followed by the quality and star digits, as built in AttributeInfos, and used as the
    /// key into Equip_starDefManager; 0 while the slot is empty.
    /// </summary>
    private long m_EquipStartID = 0;//装备升星ID

    /// <summary>
    /// 装备基础武器属性
    /// </summary>
    private Dictionary<int, int> m_baseAttribute = new Dictionary<int, int>();
    /// <summary>
    /// 强化属性
    /// </summary>
    private Dictionary<int, int> m_baseStrongAttribute = new Dictionary<int, int>();

    /// <summary>
    /// One entry per socketed gem; AnalysisItemStone replaces an entry that has the same hole_id
    /// instead of adding a second one. Gems are not cleared when the item is taken off.
    /// </summary>
    private List<Stone_Item_Info> m_stones = new List<Stone_Item_Info>();

    /// <summary>
    /// 记录计算的宝石属性和
    /// </summary>
    private Dictionary<int, int> m_baseStoneAttribute = new Dictionary<int, int>();

    //装备升星改变装备品质等级

    /// <summary>
    /// 装备星级
    /// </summary>
    private int m_equipQuality = 0;
    /// <summary>
    /// 装备几星
    /// </summary>
    private int m_equipStart = 0;

    /// <summary>
    /// 当前星级属性
    /// </summary>
    private Dictionary<int, int> m_startAttribute = new Dictionary<int, int>();

    /// <summary>
    /// Empty slot: no item, strengthen level 0, no stars and no gems.
    /// </summary>
    public EquipMent(int index)
    {
        m_Item = null;
        m_index = index;
    }
    /// <summary>
    /// Builds the slot from a part message that carries no item, so AttributeInfos is not run here:
    /// the strengthen table stays empty and the star ID stays 0.
    /// </summary>
    public EquipMent(part_info info)
    {
        m_index = info.index;
        m_curStrongLv = info.strong_level;
        failNum = info.fail;
        if (info.rise > 0)
        {
            // Keeps the characters after the first eight, so the rise value needs more than eight
            // digits or Remove or int.Parse throws. The last kept digit is the star count and the
            // rest is the quality: a tail of 25 gives quality 2 and star 5.
            string strID = info.rise.ToString().Remove(0, 8);
            m_equipQuality = int.Parse(strID) / 10;
            m_equipStart = int.Parse(strID) % 10;
            // A whole quality step is stored as the top star of the quality below: a tail of 30
            // becomes quality 2 with star 10. AttributeInfos turns this back into 30 when it
            // rebuilds the ID.
            if (m_equipQuality != 0 && m_equipStart == 0)
            {
                --m_equipQuality;
                m_equipStart = 10;
            }
        }
        else
        {
            m_equipQuality = 0;
            m_equipStart = 0;
        }
        // Gems from the message are copied into the local struct list before the gem sums are
        // built.
        for (int i = 0; i < info.stones.Count; i++)
        {
            stone_item_info stone = info.stones[i];
            m_stones.Add(new Stone_Item_Info(stone.hole_id, stone.type, stone.stone_data_id, stone.bind,stone.exp));
        }
        AssemblyStoneAttribute();
    }

    /// <summary>
    /// Same parsing as the part constructor, but with an item present, so AttributeInfos can then
    /// derive the strengthen table, the star ID and the star bonuses.
    /// </summary>
    public EquipMent(item_info info)
    {
        m_Item = new Item(info);
        m_index = info.index;
        m_curStrongLv = info.strong_level;
        failNum = info.fail;
        if (info.rise_star > 0)
        {
            string strID = info.rise_star.ToString().Remove(0, 8);
            m_equipQuality = int.Parse(strID) / 10;
            m_equipStart = int.Parse(strID) % 10;
            if (m_equipQuality != 0 && m_equipStart == 0)
            {
                --m_equipQuality;
                m_equipStart = 10;
            }
        }
        else
        {
            m_equipQuality = 0;
            m_equipStart = 0;
        }
        for (int i = 0; i < info.stones.Count; i++)
        {
            stone_item_info stone = info.stones[i];
            m_stones.Add(new Stone_Item_Info(stone.hole_id, stone.type, stone.stone_data_id, stone.bind,stone.exp));
        }
        AssemblyStoneAttribute();
        // Must run after the quality and star fields are set, because it builds the star ID from
        // them.
        AttributeInfos();
    }

    //装备星级
    public int EquipQuality
    {
        get { return m_equipQuality; }
    }
    //装备几星
    public int EquipStart
    {
        get { return m_equipStart; }
    }
    /// <summary>
    /// 装备星级ID
    /// </summary>
    public long EquipStartID
    {
        get { return m_EquipStartID; }
    }

    /// <summary>
    /// 装备宝石
    /// </summary>
    public List<Stone_Item_Info> GetStone_Item_Info
    {
        get { return m_stones; }
    }
    /// <summary>
    /// 计算身上装备强化属性和升星属性加成并且
    /// </summary>
    private void AttributeInfos()
    {
        // Null marks the no-item state for ChangeEquipStrongAttribute, which then skips the
        // recalculation.
        m_baseAttribute = null;
        m_baseStrongAttribute.Clear();
        AssemblyStoneAttribute();
        // With no item the method stops here, so m_startAttribute keeps whatever it held before.
        if (m_Item == null)
        {
            m_EquipStartID = 0;
            return;
        }
        // The item's table is used as it is, and the strengthen table gets one entry per key at
        // the current level.
        m_baseAttribute = m_Item.BaseAttribute;
        foreach (var item in m_baseAttribute)
        {
            int value = CalculateAttribute(item.Value, m_curStrongLv);
            m_baseStrongAttribute.Add(item.Key, value);
        }
        // Rebuilds the star ID by appending digits to the item ID. For quality 0, item 1001 with
        // star 5 gives 10015, and with star 10 it gives 100110.
        if (m_equipQuality == 0)
        {
            m_EquipStartID = long.Parse(m_Item.ItemID.ToString() + m_equipStart.ToString());
        }
        else if (m_equipQuality != 0 && m_equipStart == 10)
        {
            // Reverses the constructor's folding: quality 2 with star 10 is written as 30, so item
            // 1001 gives 100130.
            m_EquipStartID = long.Parse(m_Item.ItemID.ToString() + (m_equipQuality + 1) + "0");
        }
        else
        {
            // Otherwise quality then star are appended: item 1001 with quality 2 and star 5 gives
            // 100125.
            m_EquipStartID = long.Parse(m_Item.ItemID.ToString() + m_equipQuality.ToString() + m_equipStart.ToString());
        }
        // The star table is cleared first, so an ID with no config row leaves it empty.
        AssemblyEquipStartAttribute(m_EquipStartID,ref m_startAttribute);
        Equip_starDef def = Equip_starDefManager.instance.GetDataByID(m_EquipStartID);


    }
    /// <summary>
    /// 将装备从身上卸下放入包裹
    /// </summary>
    /// <param name="_key"></param>
    public void EquipGetOFF(int _key)
    {
        // The slot must hold an item. The item is given the package key it goes back to before it
        // leaves the slot.
        m_Item.PackagePos = _key;
        Item item = m_Item;
        m_Item = null;
        m_EquipStartID = 0;
        // Recomputes with no item: the strengthen table is cleared and the base table set to null,
        // while the level, the stars and the gems stay for the next item.
        AttributeInfos();
        //加入包裹
        GameGlobalData.instance.playerData.m_items.AddItem(item);
    }
    /// <summary>
    /// 将道具装备到身上
    /// </summary>
    /// <param name="_key">包裹物品key</param>
    public void EquipPutON(int _key)
    {
        //判断当前装备是否是空
        ItemManager itemManager = GameGlobalData.instance.playerData.m_items;
        Item item = itemManager.GetItem(_key);
        // With an item already worn this is a swap; otherwise the package item simply moves into
        // the slot.
        if (m_Item != null)
        {
            // The new item leaves the package first, and the old item then takes over its package
            // position, so the same spot is emptied and refilled.
            GameGlobalData.instance.playerData.m_items.RemoveItem(_key);
            //当前装备存在，执行替换
            m_Item.PackagePos = item.PackagePos;
            Item curItem1 = m_Item;
            m_Item = item;
            if (m_equipQuality == 0)
            {
                m_EquipStartID = long.Parse(m_Item.ItemID.ToString() + m_equipStart.ToString());
            }
            else if (m_equipQuality != 0 && m_equipStart == 10)
            {
                m_EquipStartID = long.Parse(m_Item.ItemID.ToString() + (m_equipQuality + 1) + "0");
            }
            else
            {
                m_EquipStartID = long.Parse(m_Item.ItemID.ToString() + m_equipQuality.ToString() + m_equipStart.ToString());
            }
            item = null;
            //加入包裹
            GameGlobalData.instance.playerData.m_items.AddItem(curItem1);
        }
        else
        {
            //当前装备不存在，执行装备上身，直接替换
            m_Item = item;
            if (m_equipQuality == 0)
            {
                m_EquipStartID = long.Parse(m_Item.ItemID.ToString() + m_equipStart.ToString());
            }
            else
            {
                m_EquipStartID = long.Parse(m_Item.ItemID.ToString() + m_equipQuality.ToString() + m_equipStart.ToString());
            }
            item = null;
            GameGlobalData.instance.playerData.m_items.RemoveItem(_key);
        }
        // Runs after both branches and rebuilds the star ID with all three rules, plus the
        // strengthen, gem and star tables, for the new item using the slot's kept level and stars.
        AttributeInfos();
    }

    /// <summary>
    /// 更新强化属性
    /// </summary>
    /// <param name="list"></param>
    /// <param name="strongLevel">强化等级</param>
    public void ChangeEquipStrongAttribute(IList<properity> list, int strongLevel)
    {
        // Writes every key of the base table at the new level through the indexer; with no item,
        // only the level is stored.
        if (m_baseAttribute != null)
        {
            foreach (var item in m_baseAttribute)
            {
                m_baseStrongAttribute[item.Key] = CalculateAttribute(item.Value, strongLevel);
            }
        }
        // Stored after the loop; CalculateAttribute gets the level as an argument rather than
        // reading this field.
        m_curStrongLv = strongLevel;
    }
    /// <summary>
    /// 装备强化
    /// </summary>
    /// <param name="value"></param>
    /// <param name="stronglv"></param>
    /// <returns></returns>
    private int CalculateAttribute(int value, int stronglv)
    {
        // The cost row ID is the digit 1, then the part index, then the level, as decimal digits:
        // index 3 at level 12 gives 1312.
        Strength_costDef def = Strength_costDefManager.instance.GetDataByID(int.Parse(string.Format("1{0}{1}", m_index, stronglv)));
        int result = 0;
        if (def != null)
        {
            // Scales the base value by m_value read as a percentage, with both divided by 100,
            // then rounds up: value 300 with m_value 150 gives 3 * 1.5 = 4.5, so 5. A missing row
            // gives 0.
            result = Mathf.CeilToInt((float)value / 100.0f * ((float)def.m_value / 100.0f));
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// 获得身上装备相应属性
    /// </summary>
    /// <param name="list">需要修改的index</param>
    public void GetBaseStrongAttribute(ref List<String> list)
    {
        // Appends to the caller's list without clearing it. Keys 6, 8 and 10 produce one range
        // line together with 7, 9 and 11, so those partner keys are skipped when met on their own.
        foreach (var item in m_baseStrongAttribute)
        {
            string temp = string.Empty;
            if (CheckAssemblyAttribute(item.Key, m_baseStrongAttribute, ref temp))
            {
                list.Add(temp);
            }
            else
            {
                if (item.Key == 7 || item.Key == 9 || item.Key == 11)
                {
                    continue;
                }
                else
                {
                    temp = string.Format("{0}:{1}", Helpers.instance.GetAttributeStringByType(item.Key), item.Value);
                    list.Add(temp);
                }
            }
        }
    }
    /// <summary>
    /// 装备宝石
    /// </summary>
    /// <param name="stone"></param>
    public void AnalysisItemStone(stone_item_info stone)
    {
        Stone_Item_Info info = new Stone_Item_Info(stone.hole_id, stone.type, stone.stone_data_id, stone.bind,stone.exp);
        // Nullable so that "no gem in this hole" can be told apart from a found struct; if several
        // entries share the hole, the last one found wins.
        Stone_Item_Info? targetInfo = null;
        m_stones.ForEach(x =>
            {
                if (x.hole_id.Equals(info.hole_id))
                {
                    targetInfo = x;
                }
            }
            );
        if (targetInfo == null)//原来没有宝石
        {
            m_stones.Add(info);
        }
        else
        {
            // The replacement keeps the old entry's type and takes the data ID, bind and exp from
            // the message. It is added at the end, so the order of the gems changes.
            m_stones.Remove(targetInfo.Value);
            m_stones.Add(new Stone_Item_Info(info.hole_id, targetInfo.Value.type, info.strone_data_id, info.bind,stone.exp));
        }
        // The gem sums are rebuilt from the whole list after every change.
        AssemblyStoneAttribute();
    }

    /// <summary>
    /// Sums the config stats of every socketed gem by attribute key: hp to 2, attack min and max to
    /// 6 and 7, magic min and max to 8 and 9, dow min and max to 10 and 11, def to 12, magic def to
    /// 13, hit to 14, miss to 15, crit to 26 and crit dodge to 28. Two gems with hp 50 give key 2 =
    /// 100.
    /// </summary>
    private void AssemblyStoneAttribute()
    {
        m_baseStoneAttribute.Clear();
        for (int i = 0; i < m_stones.Count; i++)
        {
            int stonestrengthID = m_stones[i].strone_data_id;
            // A data ID of 0 is skipped without a lookup, and so is an ID with no StoneDef row.
            if(stonestrengthID != 0)
            {
                 
                StoneDef def = StoneDefManager.instance.GetDataByID(stonestrengthID);
                if (def != null)
                {
                    if (def != null)
                    {
                        // A zero stat adds no key, so a missing key stands for 0.
                        if (!def.m_hp.Equals(0))
                        {
                            if (m_baseStoneAttribute.ContainsKey(2))
                            {
                                m_baseStoneAttribute[2] += def.m_hp;
                            }
                            else
                            {
                                m_baseStoneAttribute.Add(2, def.m_hp);
                            }
                        }
                        if (!def.m_atk_min.Equals(0))
                        {
                            if (m_baseStoneAttribute.ContainsKey(6))
                            {
                                m_baseStoneAttribute[6] += def.m_atk_min;
                            }
                            else
                            {
                                m_baseStoneAttribute.Add(6, def.m_atk_min);
                            }
                        }
                        if (!def.m_atk_max.Equals(0))
                        {
                            if (m_baseStoneAttribute.ContainsKey(7))
                            {
                                m_baseStoneAttribute[7] += def.m_atk_max;
                            }
                            else
                            {
                                m_baseStoneAttribute.Add(7, def.m_atk_max);
                            }
                        }
                        if (!def.m_magic_min.Equals(0))
                        {
                            if (m_baseStoneAttribute.ContainsKey(8))
                            {
                                m_baseStoneAttribute[8] += def.m_magic_min;
                            }
                            else
                            {
                                m_baseStoneAttribute.Add(8, def.m_magic_min);
                            }
                        }
                        if (!def.m_magic_max.Equals(0))
                        {
                            if (m_baseStoneAttribute.ContainsKey(9))
                            {
                                m_baseStoneAttribute[9] += def.m_magic_max;
                            }
                            else
                            {
                                m_baseStoneAttribute.Add(9, def.m_magic_max);
                            }
                        }
                        if (!def.m_dow_min.Equals(0))
                        {
                            if (m_baseStoneAttribute.ContainsKey(10))
                            {
                                m_baseStoneAttribute[10] += def.m_dow_min;
                            }
                            else
                            {
                                m_baseStoneAttribute.Add(10, def.m_dow_min);
                            }
                        }
                        if (!def.m_dow_max.Equals(0))
                        {
                            if (m_baseStoneAttribute.ContainsKey(11))
                            {
                                m_baseStoneAttribute[11] += def.m_dow_max;
                            }
                            else
                            {
                                m_baseStoneAttribute.Add(11, def.m_dow_max);
                            }
                        }
                        if (!def.m_def.Equals(0))
                        {
                            if (m_baseStoneAttribute.ContainsKey(12))
                            {
                                m_baseStoneAttribute[12] += def.m_def;
                            }
                            else
                            {
                                m_baseStoneAttribute.Add(12, def.m_def);
                            }
                        }
                        if (!def.m_magic_def.Equals(0))
                        {
                            if (m_baseStoneAttribute.ContainsKey(13))
                            {
                                m_baseStoneAttribute[13] += def.m_magic_def;
                            }
                            else
                            {
                                m_baseStoneAttribute.Add(13, def.m_magic_def);
                            }
                        }
                        if (!def.m_hit.Equals(0))
                        {
                            if (m_baseStoneAttribute.ContainsKey(14))
                            {
                                m_baseStoneAttribute[14] += def.m_hit;
                            }
                            else
                            {
                                m_baseStoneAttribute.Add(14, def.m_hit);
                            }
                        }
                        if (!def.m_miss.Equals(0))
                        {
                            if (m_baseStoneAttribute.ContainsKey(15))
                            {
                                m_baseStoneAttribute[15] += def.m_miss;
                            }
                            else
                            {
                                m_baseStoneAttribute.Add(15, def.m_miss);
                            }
                        }
                        if (!def.m_crit.Equals(0))
                        {
                            if (m_baseStoneAttribute.ContainsKey(26))
                            {
                                m_baseStoneAttribute[26] += def.m_crit;
                            }
                            else
                            {
                                m_baseStoneAttribute.Add(26, def.m_crit);
                            }
                        }
                        if (!def.m_crit_dodge.Equals(0))
                        {
                            if (m_baseStoneAttribute.ContainsKey(28))
                            {
                                m_baseStoneAttribute[28] += def.m_crit_dodge;
                            }
                            else
                            {
                                m_baseStoneAttribute.Add(28, def.m_crit_dodge);
                            }
                        }
                    }
                }
            }

        }
    }
    /// <summary>
    /// 装备升星获得
    /// </summary>
    /// <param name="equipStartID">装备升星ID</param>
    /// <param name="bind">是否绑定</param>
    public void SetEquipStart(long equipStartID, int bind)
    {
        // The ID is stored even when it has no config row; in that case the star table is empty
        // and quality and star fall back to 0.
        m_EquipStartID = equipStartID;
        AssemblyEquipStartAttribute(m_EquipStartID,ref m_startAttribute);
        Equip_starDef def = Equip_starDefManager.instance.GetDataByID(m_EquipStartID);
        if (def != null)
        {
            // Here quality and star come straight from the config row, not from parsing digits.
            m_equipQuality = def.m_quality;
            m_equipStart = def.m_star;
            //开启+10的属性
            if (m_index.Equals(1))
            {
                // Part 1 fires WeaponChangeTexture when quality is at least 1 or star reaches 10,
                // and it fires on every such call, not only on the first crossing.
                if (m_equipQuality >= 1 || m_equipStart>=10)
                {
                    UIEventManager.instance.OnEvent(UIEventEnum.WeaponChangeTexture);
                    
                }
            }
        }
        else
        {
            m_equipQuality = 0;
            m_equipStart = 0;
        }
    }
    /// <summary>
    /// 装备升星发生变化
    /// </summary>
    /// <param name="_list"></param>
    /// <param name="itemID">装备升星属性ID</param>
    private void AssemblyEquipStartAttribute(long itemID, ref Dictionary<int, int> _list)
    {
        // Clears the caller's table and refills it from one config row, using the same keys as the
        // gem sums plus ren_xin at key 17; an unknown ID leaves the table empty.
        _list.Clear();
        Equip_starDef def = Equip_starDefManager.instance.GetDataByID(itemID);
        if (def != null)
        {
            if (def != null)
            {

                if (!def.m_hp.Equals(0))
                {
                    if (_list.ContainsKey(2))
                    {
                        _list[2] += def.m_hp;
                    }
                    else
                    {
                        _list.Add(2, def.m_hp);
                    }
                }
                if (!def.m_atk_min.Equals(0))
                {
                    if (_list.ContainsKey(6))
                    {
                        _list[6] += def.m_atk_min;
                    }
                    else
                    {
                        _list.Add(6, def.m_atk_min);
                    }
                }
                if (!def.m_atk_max.Equals(0))
                {
                    if (_list.ContainsKey(7))
                    {
                        _list[7] += def.m_atk_max;
                    }
                    else
                    {
                        _list.Add(7, def.m_atk_max);
                    }
                }
                if (!def.m_magic_min.Equals(0))
                {
                    if (_list.ContainsKey(8))
                    {
                        _list[8] += def.m_magic_min;
                    }
                    else
                    {
                        _list.Add(8, def.m_magic_min);
                    }
                }
                if (!def.m_magic_max.Equals(0))
                {
                    if (_list.ContainsKey(9))
                    {
                        _list[9] += def.m_magic_max;
                    }
                    else
                    {
                        _list.Add(9, def.m_magic_max);
                    }
                }
                if (!def.m_dow_min.Equals(0))
                {
                    if (_list.ContainsKey(10))
                    {
                        _list[10] += def.m_dow_min;
                    }
                    else
                    {
                        _list.Add(10, def.m_dow_min);
                    }
                }
                if (!def.m_dow_max.Equals(0))
                {
                    if (_list.ContainsKey(11))
                    {
                        _list[11] += def.m_dow_max;
                    }
                    else
                    {
                        _list.Add(11, def.m_dow_max);
                    }
                }
                if (!def.m_def.Equals(0))
                {
                    if (_list.ContainsKey(12))
                    {
                        _list[12] += def.m_def;
                    }
                    else
                    {
                        _list.Add(12, def.m_def);
                    }
                }
                if (!def.m_magic_def.Equals(0))
                {
                    if (_list.ContainsKey(13))
                    {
                        _list[13] += def.m_magic_def;
                    }
                    else
                    {
                        _list.Add(13, def.m_magic_def);
                    }
                }
                if (!def.m_hit.Equals(0))
                {
                    if (_list.ContainsKey(14))
                    {
                        _list[14] += def.m_hit;
                    }
                    else
                    {
                        _list.Add(14, def.m_hit);
                    }
                }
                if (!def.m_miss.Equals(0))
                {
                    if (_list.ContainsKey(15))
                    {
                        _list[15] += def.m_miss;
                    }
                    else
                    {
                        _list.Add(15, def.m_miss);
                    }
                }
                if (!def.m_crit.Equals(0))
                {
                    if (_list.ContainsKey(26))
                    {
                        _list[26] += def.m_crit;
                    }
                    else
                    {
                        _list.Add(26, def.m_crit);
                    }
                }
                if (!def.m_crit_dodge.Equals(0))
                {
                    if (_list.ContainsKey(28))
                    {
                        _list[28] += def.m_crit_dodge;
                    }
                    else
                    {
                        _list.Add(28, def.m_crit_dodge);
                    }
                }
                if (!def.m_ren_xin.Equals(0))
                {
                    if (_list.ContainsKey(17))
                    {
                        _list[17] += def.m_ren_xin;
                    }
                    else
                    {
                        _list.Add(17, def.m_ren_xin);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 获取当前 和升星成功后的属性
    /// </summary>
    /// <param name="cur"></param>
    /// <param name="nw"></param>
    public void GetEquipStartAttribute(ref List<String> cur, ref List<String> nw)
    {
        // Current star bonuses go into cur with the same range merging as GetBaseStrongAttribute;
        // neither list is cleared first.
        foreach (var item in m_startAttribute)
        {
            string temp = string.Empty;
            if (CheckAssemblyAttribute(item.Key, m_startAttribute, ref temp))
            {
                cur.Add(temp);
            }
            else
            {
                if (item.Key == 7 || item.Key == 9 || item.Key == 11)
                {
                    continue;
                }
                else
                {
                    temp = string.Format("{0}:{1}", Helpers.instance.GetAttributeStringByType(item.Key), item.Value);
                    cur.Add(temp);
                }
            }
        }
        // The next star's bonuses come from the row named by m_next_id of the current row and are
        // loaded into a scratch table, so m_startAttribute is not touched.
        Dictionary<int, int> _list = new Dictionary<int, int>();
        Equip_starDef def = Equip_starDefManager.instance.GetDataByID(m_EquipStartID);
        // With no row for the current star ID, nothing is added to nw.
        if (def != null)
        {
            int nextID = def.m_next_id;
            AssemblyEquipStartAttribute(nextID,ref _list);
            foreach (var item in _list)
            {
                string temp = string.Empty;
                if (CheckAssemblyAttribute(item.Key, _list, ref temp))
                {
                    nw.Add(temp);
                }
                else
                {
                    if (item.Key == 7 || item.Key == 9 || item.Key == 11)
                    {
                        continue;
                    }
                    else
                    {
                        temp = string.Format("{0}:{1}", Helpers.instance.GetAttributeStringByType(item.Key), item.Value);
                        nw.Add(temp);
                    }
                }
            }
        }
        _list = null;
    }

    /// <summary>
    /// Returns true with a "name:min-max" line for the range keys 6, 8 and 10, reading the max from
    /// 7, 9 and 11. A missing half reads as 0, so a table holding only 6 = 10 gives "name:10-0".
    /// Other keys return false and leave str unchanged.
    /// </summary>
    private bool CheckAssemblyAttribute(int type, Dictionary<int, int> dic, ref string str)
    {

        //2级 二级属性装配 伤害 6 和7
        //装备 
        if (type.Equals(6))
        {

            int minValue, maxValue = 0;
            dic.TryGetValue(6, out minValue);
            dic.TryGetValue(7, out maxValue);
            str = string.Format("{0}:{1}-{2}", Helpers.instance.GetAttributeStringByType(6), minValue, maxValue);
            return true;

        }

        //魔法 8 9
        if (type.Equals(8))
        {
            int minValue, maxValue = 0;
            dic.TryGetValue(8, out minValue);
            dic.TryGetValue(9, out maxValue);
            str = string.Format("{0}:{1}-{2}", Helpers.instance.GetAttributeStringByType(8), minValue, maxValue);
            return true;
        }

        //远程 10 11
        if (type.Equals(10))
        {
            int minValue, maxValue = 0;
            dic.TryGetValue(10, out minValue);
            dic.TryGetValue(11, out maxValue);
            str = string.Format("{0}:{1}-{2}", Helpers.instance.GetAttributeStringByType(10), minValue, maxValue);
            return true;

        }
        return false;
    }

    /// <summary>
    /// 当前部位穿戴新的可强化装备，无强化属性加成，如果有强化材料通知强化
    /// </summary>
    public bool IsCanIncrease
    {
        get
        {
            if (m_Item == null)
            {
                return false;
            }
            List<Item> item = new List<Item>();
            // Looks up the cost of the next level with the same ID scheme as CalculateAttribute:
            // part 3 at level 4 checks row 135.
            Strength_costDef def = Strength_costDefManager.instance.GetDataByID(int.Parse(string.Format("{0}{1}{2}", "1", m_index.ToString(), (m_curStrongLv + 1).ToString())));
            if (def != null)
            {
                // The checks run in order, bound coin first, then each material entry, then player
                // level, and the first one that fails returns false.
                if (Helpers.playerData.m_bindCoin < def.m_coin)
                {
                    return false;
                }
                string[] arr = Helpers.instance.NormalDecode(def.m_item_list);
                for (int i = 0; i < arr.Length; i++)
                {
                    // Each decoded entry must be non-empty and give at least two numbers; the
                    // first two build an Item whose ItemID and number are then compared with the
                    // package count.
                    if (string.IsNullOrEmpty(arr[i]))
                    {
                        return false;
                    }
                    int[] _arr = Helpers.instance.NormalDecodeToInt(arr[i], ',');
                    if (_arr.Length <= 1)
                    {
                        return false;
                    }
                    item.Add(new Item(_arr[0], _arr[1]));
                }
                for (int i = 0; i < item.Count; i++)
                {
                    int num = Helpers.playerData.m_items.GetPackageIDItemNum(item[i].ItemID);

                    if (num < item[i].number)
                    {
                        return false;
                    }
                }
                if (Helpers.level < def.m_player_limit)
                {
                    return false;
                }
                return true;
            }
            // No cost row for the next level means strengthening is not offered.
            return false;
        }
    }

    /// <summary>
    /// 装备是否可以升星
    /// </summary>
    public bool IsCanStartUp
    {
        get
        {
            if (m_Item == null)
            {
                return false;
            }
            List<Item> item = new List<Item>();
            // Costs are read from the row of the current star ID.
            Equip_starDef def = Equip_starDefManager.instance.GetDataByID(m_EquipStartID);

            if (def != null)
            {

                if (Helpers.playerData.m_bindCoin < def.m_coin)
                {
                    return false;
                }
                string[] arr = Helpers.instance.NormalDecode(def.m_cost_item);
                for (int i = 0; i < arr.Length; i++)
                {
                    if (string.IsNullOrEmpty(arr[i]))
                    {
                        return false;
                    }
                    int[] _arr = Helpers.instance.NormalDecodeToInt(arr[i], ',');
                    if (_arr.Length <= 1)
                    {
                        return false;
                    }
                    item.Add(new Item(_arr[0], _arr[1]));
                }
                for (int i = 0; i < item.Count; i++)
                {

                    int num = Helpers.playerData.m_items.GetPackageIDItemNum(item[i].ItemID);
                    if (num < item[i].number)
                    {
                        return false;
                    }
                }
                // A row with m_next_id 0 has no next star, so the result is false even when the
                // coin and materials suffice.
                if (def.m_next_id.Equals(0))
                {
                    return false;
                }
                return true;
            }
            return false;
        }
    }

    public bool IsCanStoneUp
    {
        get
        {
            if (m_Item == null)
            {
                return false;
            }
            // Needs a worn item and at least one gem entry, and returns true as soon as one hole
            // reports IsCanHoleStoneUp.
            if (m_stones.Count <= 0)
            {
                return false;
            }
            for (int i = 0; i < m_stones.Count; i++)
            {
                if (m_stones[i].IsCanHoleStoneUp)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public int GetAllFightingOfStone()
    {
        // Sums the fighting value of every gem entry; it gives 0 with no gems and does not check
        // whether an item is worn.
        int result = 0;
        foreach (var item in m_stones)
        {
            result += item.fighting;
        }
        return result;
    }
}
