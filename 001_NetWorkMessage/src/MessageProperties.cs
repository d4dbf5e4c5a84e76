/*
 * Tracks which suit-bonus tier the player's equipment has reached for strengthening, gems and star
 * upgrades, and announces a newly reached tier through a UI event. Init reads the career and
 * parses three threshold lists from a global config string, then InitData1, InitData2 and
 * InitData3 record the current tier index for each kind. SetData computes the tier for one kind
 * into TargetInt and calls OpenPanel, which fires UnLock_Property only when that tier is above the
 * recorded one, then re-records it so a repeat call at the same tier returns early. Init must run
 * first, since the other methods index the threshold lists and use Career. FightPropertyChange
 * separately builds a list of stat differences between a server message and stored player data,
 * sorted largest first.
 */
using System;
using System.Collections.Generic;
using SingleInstance;
using ProtoNetWorkMessage;

/// <summary>
/// Singleton, so the recorded tiers persist between SetData calls for the whole session.
/// </summary>
public class MessageProperties : SingleInstance<MessageProperties>
{
    /// <summary>
    /// Tier thresholds per kind, in config order; index i of a list is tier i, and the threshold
    /// value also forms part of the suit definition ID built in OpenPanel.
    /// </summary>
    public List<int> strengTerm;
    public List<int> gemTerm;
    public List<int> startTerm;

    /// <summary>
    /// Kind chosen by the latest SetData: 1 strengthen, 2 gem, 3 star; OpenPanel treats any value
    /// other than 1 or 3 as gem.
    /// </summary>
    private int currentType;
    /// <summary>
    /// Tier index last recorded per kind by InitData1, InitData2 and InitData3, with -1 meaning no
    /// tier; OpenPanel only announces a TargetInt strictly greater than these.
    /// </summary>
    private int curStreng = -1;
    private int curGem = -1;
    private int curStart = -1;
    /// <summary>
    /// Re-read from player data at the start of every computation, so it always reflects the
    /// current equipment.
    /// </summary>
    private EquipMent[] EquipItems;
    /// <summary>
    /// Written by InitData1, InitData3 and SetData, each resetting it to true before scanning the
    /// slots.
    /// </summary>
    private bool isAllEquip;
    /// <summary>
    /// Tier computed by the last SetData for currentType, or -1 when no tier applies.
    /// </summary>
    private int TargetInt;
    /// <summary>
    /// Running total of socketed gem levels, reset to 0 before each sum.
    /// </summary>
    private int GemNumLevel;
    /// <summary>
    /// Middle part of the suit definition ID in OpenPanel, so Init must set it before any
    /// announcement.
    /// </summary>
    private int Career;

    /// <summary>
    /// Stat deltas from the last FightPropertyChange, cleared at the start of every call.
    /// </summary>
    private List<PropertiesDate> dic1 = new List<PropertiesDate>();

    public void Init()//解析条件
    {
        Career = Helpers.playerInfo.m_career;
        strengTerm = new List<int>();
        gemTerm = new List<int>();
        startTerm = new List<int>();
        string str = Helpers.globalVariable.m_properties;
        // Splits the global string into entries: entry 0 is the strengthen thresholds, entry 1
        // gem, entry 2 star.
        string[] strArr = SingleInstance<Helpers>.instance.NormalDecode(str);
        // With no entries, all three lists stay empty and no tier is computed.
        if (strArr.Length <= 0)
        {
            UnityEngine.Debug.LogError("策划配置有问题啊,全局表套装属性条件字段");
            return;
        }
        try
        {
            // 强化、宝石、升星查询条件
            if (strArr.Length >= 1)
            {
                string str1 = strArr[0];
                // The entry is split on ',' into integers, which are appended in their given
                // order.
                int[] s1 = SingleInstance<Helpers>.instance.NormalDecodeToInt(str1, ',');
                for (int i = 0; i < s1.Length; i++)
                {
                    strengTerm.Add(s1[i]);
                }
            }
            else
            {
                UnityEngine.Debug.LogError("全局字段所有套装属性都没配置");
            }

            if (strArr.Length >= 2)
            {
                string str1 = strArr[1];
                int[] s1 = SingleInstance<Helpers>.instance.NormalDecodeToInt(str1, ',');
                for (int i = 0; i < s1.Length; i++)
                {
                    gemTerm.Add(s1[i]);
                }
            }
            else
            {
                UnityEngine.Debug.LogError("全局字段宝石套装属性没配置");
            }
            if (strArr.Length >= 3)
            {
                string str1 = strArr[2];
                int[] s1 = SingleInstance<Helpers>.instance.NormalDecodeToInt(str1, ',');
                for (int i = 0; i < s1.Length; i++)
                {
                    startTerm.Add(s1[i]);
                }
            }
            else
            {
                UnityEngine.Debug.LogError("全局字段升星套装属性没配置");
            }
            // Tier computation needs the filled lists and runs inside the try, so an empty list
            // (index 0 missing) or a non-numeric gem level is logged instead of thrown; a throw in
            // one step skips the steps after it.
            InitData1();
            InitData2();
            InitData3();
        }
        catch (Exception ex)
        {
            UnityEngine.Debug.LogError(ex.Message);
        }
    }

    /// <summary>
    /// Sets curStreng from the lowest strengthen level among the slots before Part.WEAPON, and only
    /// when all of those slots hold an item.
    /// </summary>
    private void InitData1()
    {
        isAllEquip = true;
        EquipItems = Helpers.playerData.m_equips.m_equips;
        List<int> list = new List<int>();
        for (int i = 0; i < EquipItems.Length; i++)
        {
			// Only slot indices below Part.WEAPON count; that slot and every later one are
			// ignored.
			if(i >= (int)Part.WEAPON)
			{
				continue;
			}
			// A single empty slot ends the scan, and the whole kind counts as having no tier.
			if(EquipItems[i] == null || EquipItems[i].m_Item == null)
			{
				isAllEquip = false;
				break;
			}
			list.Add(EquipItems[i].m_curStrongLv);

        }

        if (isAllEquip)
        {
            // Ascending sort so list[0] is the minimum: the weakest piece decides the tier, e.g.
            // levels 12, 8, 15 give 8.
            list.Sort((int t1, int t2) => { return (t1 == t2 ? 0 : t1.CompareTo(t2)); });
            int s = list[0];

            // Below the first threshold there is no tier; it returns before the loop.
            if (s < strengTerm[0])
            {
                curStreng = -1;
                return;
            }

            // Keeps the last index whose threshold is at or below s, e.g. thresholds 5, 10, 20
            // with s=12: i=0 sets 0, i=1 sets 1, i=2 is skipped, giving 1; at s=25 the last index
            // assigns nothing here, so it also ends at 1.
            for (int i = 0; i < strengTerm.Count; i++)//套装强化等级纪录
            {
                if (s >= strengTerm[i])
                {
                    if (i != strengTerm.Count - 1)
                    {
                        curStreng = i;
                    }
                }
            }
        }
        else
        {
            curStreng = -1;
        }
    }

    /// <summary>
    /// Sets curGem from the summed level of every socketed gem in the slots before Part.WEAPON.
    /// </summary>
    private void InitData2()
    {
        EquipItems = Helpers.playerData.m_equips.m_equips;
        GemNumLevel = 0;

        for (int i = 0; i < EquipItems.Length; i++)
        {
            // Unlike the strengthen and star scans, empty slots are skipped rather than cancelling
            // the tier.
            if (EquipItems[i] == null || EquipItems[i].m_Item == null || i >= (int)Part.WEAPON)
            {
                continue;
            }

            // Sockets whose strone_data_id is 0 are left out; lv is a string, and int.Parse throws
            // on a non-numeric value.
            List<Stone_Item_Info> list1 = EquipItems[i].GetStone_Item_Info.FindAll((Stone_Item_Info x) => { return x.strone_data_id != 0; });
            foreach (Stone_Item_Info v in list1)
            {
                GemNumLevel += int.Parse(v.lv);
            }
        }

        // A total of 0 means no tier.
        if (GemNumLevel > 0)
        {
            if (GemNumLevel < gemTerm[0])
            {
                curGem = -1;
            }
            else
            {
                // Example with thresholds 6, 15, 30: a total of 18 sets 0 then 1, giving 1; a
                // total of 30 reaches the last index, which sets -1.
                for (int i = 0; i < gemTerm.Count; i++)//套装宝石等级纪录
                {
                    if (GemNumLevel >= gemTerm[i])
                    {
                        if (i != gemTerm.Count - 1)
                        {
                            curGem = i;

                        }
                        else
                        {
                            curGem = -1;
                        }
                    }
                }
            }
        }
        else
        {
            curGem = -1;
        }
    }

    /// <summary>
    /// Sets curStart from the lowest star score among the slots before Part.WEAPON, with every one
    /// of those slots required to be filled.
    /// </summary>
    private void InitData3()
    {
        isAllEquip = true;
        EquipItems = Helpers.playerData.m_equips.m_equips;
        List<int> list = new List<int>();
        for (int i = 0; i < EquipItems.Length; i++)
        {
			if(i >= (int)Part.WEAPON)
			{
				continue;
			}
			if(EquipItems[i] == null || EquipItems[i].m_Item == null)
			{
				isAllEquip = false;
				break;
			}
			// Score = star + quality × 10, e.g. quality 3 with star 4 gives 34, so quality
			// outweighs star while star stays below 10.
			list.Add((int)EquipItems[i].EquipStart + (int)EquipItems[i].EquipQuality * 10);

        }

        if (isAllEquip)
        {
            // The minimum score decides the tier, as in InitData1.
            list.Sort((int t1, int t2) => { return (t1 == t2 ? 0 : t1.CompareTo(t2)); });
            int s = list[0];

            if (s < startTerm[0])
            {
                curStart = -1;
                return;
            }

            // Same threshold walk as for strengthening, except that reaching the last threshold
            // sets -1.
            for (int i = 0; i < startTerm.Count; i++)//套装升星纪录
            {
                if (s >= startTerm[i])
                {
                    if (i != startTerm.Count - 1)
                    {
                        curStart = i;
                    }
                    else
                    {
                        curStart = -1;
                    }
                }
            }
        }
        else
        {
            curStart = -1;
        }
    }


    /// <summary>
    /// Each branch repeats the matching InitData computation but writes TargetInt instead of the
    /// recorded tier, so OpenPanel can compare the two.
    /// </summary>
    public void SetData(int type) //1强化 2宝石 3升星
    {
        currentType = type;
        if (currentType.Equals(1))
        {
            isAllEquip = true;
            EquipItems = Helpers.playerData.m_equips.m_equips;
            List<int> list = new List<int>();
            for (int i = 0; i < EquipItems.Length; i++)
            {
				if(i >= (int)Part.WEAPON)
				{
					continue;
				}
				if(EquipItems[i] == null || EquipItems[i].m_Item == null)
				{
					isAllEquip = false;
					break;
				}
				list.Add(EquipItems[i].m_curStrongLv);

            }
            if (isAllEquip)
            {
                list.Sort((int t1, int t2) => { return (t1 == t2 ? 0 : t1.CompareTo(t2)); });
                int s = list[0];

                if (s < strengTerm[0])
                {
                    TargetInt = -1;
                    // This return also skips OpenPanel; the same applies at the star branch's
                    // early return.
                    return;
                }

                for (int i = 0; i < strengTerm.Count; i++)//套装强化等级纪录
                {
                    if (s >= strengTerm[i])
                    {
                        if (i != strengTerm.Count - 1)
                        {
                            TargetInt = i;
                        }
                        else
                        {
                            // Here the last threshold gives -1, so OpenPanel does nothing for it.
                            TargetInt = -1;
                        }
                    }
                }
            }
            else
            {
                TargetInt = -1;
            }
        }
        else if (currentType.Equals(2))
        {
            EquipItems = Helpers.playerData.m_equips.m_equips;
            GemNumLevel = 0;
            for (int i = 0; i < EquipItems.Length; i++)
            {
                if (EquipItems[i] == null || EquipItems[i].m_Item == null || i >= (int)Part.WEAPON)
                {
                    continue;
                }
                List<Stone_Item_Info> list1 = EquipItems[i].GetStone_Item_Info.FindAll((Stone_Item_Info x) => { return x.strone_data_id != 0; });
                foreach (Stone_Item_Info v in list1)
                {
                    GemNumLevel += int.Parse(v.lv);
                }
            }


            if (GemNumLevel > 0)
            {
                if (GemNumLevel < gemTerm[0])
                {
                    TargetInt = -1;
                }
                else
                {
                    for (int i = 0; i < gemTerm.Count; i++)//套装宝石等级纪录
                    {
                        if (GemNumLevel >= gemTerm[i])
                        {
                            if (i != gemTerm.Count - 1)
                            {
                                TargetInt = i;

                            }
                            else
                            {
                                TargetInt = -1;
                            }
                        }
                    }
                }
            }
            else
            {
                TargetInt = -1;
            }
        }
        else if (currentType.Equals(3))
        {
            isAllEquip = true;
            EquipItems = Helpers.playerData.m_equips.m_equips;
            List<int> list = new List<int>();
            for (int i = 0; i < EquipItems.Length; i++)
            {
				if(i >= (int)Part.WEAPON)
				{
					continue;
				}
				if(EquipItems[i] == null || EquipItems[i].m_Item == null)
				{
					isAllEquip = false;
					break;
				}
				list.Add((int)EquipItems[i].EquipStart + (int)EquipItems[i].EquipQuality * 10);

            }
            if (isAllEquip)
            {
                list.Sort((int t1, int t2) => { return (t1 == t2 ? 0 : t1.CompareTo(t2)); });
                int s = list[0];

                if (s < startTerm[0])
                {
                    TargetInt = -1;
                    return;
                }

                for (int i = 0; i < startTerm.Count; i++)//套装升星纪录
                {
                    if (s >= startTerm[i])
                    {
                        if (i != startTerm.Count - 1)
                        {
                            TargetInt = i;
                        }
                        else
                        {
                            TargetInt = -1;
                        }
                    }
                }
            }
            else
            {
                TargetInt = -1;
            }
        }

        // Reached for the gem branch and for strengthen or star whenever the lowest value met the
        // first threshold.
        this.OpenPanel();
    }

    /// <summary>
    /// Announces the tier in TargetInt only when it is new for currentType, then refreshes the
    /// recorded tier.
    /// </summary>
    public void OpenPanel()
    {
        if (TargetInt < 0)
        {
            return;
        }
        if (currentType.Equals(1) || currentType.Equals(3))
        {
            // Strictly greater than the recorded tier; an equal or lower tier has already been
            // announced or is not an advance.
            if (currentType.Equals(1) && TargetInt <= curStreng)
            {
                return;
            }
            if (currentType.Equals(3) && TargetInt <= curStart)
            {
                return;
            }

            List<int> list = currentType == 1 ? strengTerm : startTerm;
            // ID from concatenated decimal digits: type 1, career 2, threshold 15 gives "1215",
            // parsed as 1215; int.Parse throws if the digits exceed int range.
            Suit_propsDef def = Suit_propsDefManager.instance.GetDataByID(int.Parse(string.Format("{0}{1}{2}", currentType, Career, list[TargetInt])));
            if (def != null)
            {
                // Listeners get the kind and def.m_terms parsed as an int.
                UIEventManager.instance.OnEvent<int, int>(UIEventEnum.UnLock_Property, currentType, int.Parse(def.m_terms));
                if (currentType.Equals(1))
                {
                    // Recomputed only after the event and only when a definition was found, so a
                    // repeat call at the same tier now returns at the check above.
                    InitData1();
                }
                else
                {
                    InitData3();
                }
            }
        }
        else
        {
            // Gem tiers use the same rule against curGem.
            if (TargetInt <= curGem)
            {
                return;
            }
            List<int> list = gemTerm;
            Suit_propsDef def = Suit_propsDefManager.instance.GetDataByID(int.Parse(string.Format("{0}{1}{2}", currentType, Career, list[TargetInt])));
            if (def != null)
            {
                UIEventManager.instance.OnEvent<int, int>(UIEventEnum.UnLock_Property, currentType, int.Parse(def.m_terms));
                // Refreshes curGem so the same gem tier is not announced again.
                InitData2();
            }
        }
    }



    /// <summary>
    /// Adds one entry per stat whose value in the message differs from stored player data, holding
    /// new minus old, e.g. stored 100 and message 130 give +30. Unchanged stats add nothing, and
    /// player data itself is not updated here.
    /// </summary>
    public void FightPropertyChange(gs2c_player_fight_property message)
    {
        dic1.Clear();

        if (Helpers.playerData.m_maxPhyAttack != message.phy_attack_top)
        {
            // The six attack bounds are labelled with the literal strings "1" to "6"; every other
            // stat uses its localized name.
            AddDic("1", message.phy_attack_top - Helpers.playerData.m_maxPhyAttack);
        }

        if (Helpers.playerData.m_minPhyAttack != message.phy_attack_bottom)
        {
            AddDic("2", message.phy_attack_bottom - Helpers.playerData.m_minPhyAttack);
        }

        if (Helpers.playerData.m_maxMagAttack != message.magic_attack_top)
        {
            AddDic("3", message.magic_attack_top - Helpers.playerData.m_maxMagAttack);
        }

        if (Helpers.playerData.m_minMagAttack != message.magic_attack_bottom)
        {
            AddDic("4", message.magic_attack_bottom - Helpers.playerData.m_minMagAttack);
        }

        if (Helpers.playerData.m_maxDowAttack != message.dow_attack_top)
        {
            AddDic("5", message.dow_attack_top - Helpers.playerData.m_maxDowAttack);
        }

        if (Helpers.playerData.m_minDowAttack != message.dow_attack_bottom)
        {
            AddDic("6", message.dow_attack_bottom - Helpers.playerData.m_minDowAttack);
        }

        if (Helpers.playerData.m_phyDefence != message.phy_defence)
        {
            AddDic(Helpers.Language((int)LANGUAGE.PROPERTY_PHY_DEFEN), message.phy_defence - Helpers.playerData.m_phyDefence);
        }

        if (Helpers.playerData.m_magDefence != message.magic_defence)
        {
            AddDic(Helpers.Language((int)LANGUAGE.PROPERTY_MAG_DEFEN), message.magic_defence - Helpers.playerData.m_magDefence);
        }

        if (Helpers.playerData.m_dodge != message.dodge)
        {
            AddDic(Helpers.Language((int)LANGUAGE.PROPERTY_DODGE), message.dodge - Helpers.playerData.m_dodge);
        }

        if (Helpers.playerData.m_hit != message.hit)
        {
            AddDic(Helpers.Language((int)LANGUAGE.PROPERTY_HIT), message.hit - Helpers.playerData.m_hit);
        }

        if (Helpers.playerData.m_crit != message.crit)
        {
            AddDic(Helpers.Language((int)LANGUAGE.PROPERTY_CRIT), message.crit - Helpers.playerData.m_crit);
        }

        if (Helpers.playerData.m_critDamage != message.crit_damage)
        {
            AddDic(Helpers.Language((int)LANGUAGE.CRITDAMAGE), message.crit_damage - Helpers.playerData.m_critDamage);
        }

        if (Helpers.playerData.m_resist != message.resist)
        {
            AddDic(Helpers.Language((int)LANGUAGE.PROPERTY_RESIST), message.resist - Helpers.playerData.m_resist);
        }

        if (Helpers.playerData.m_ductility != message.ductility)
        {
            AddDic(Helpers.Language((int)LANGUAGE.PROPERTY_DUCTILITY), message.ductility - Helpers.playerData.m_ductility);
        }

        if (Helpers.playerData.m_suck != message.suck)
        {
            AddDic(Helpers.Language((int)LANGUAGE.SUCK), message.suck - Helpers.playerData.m_suck);
        }

        if (Helpers.playerData.m_attackSpeed != message.attack_speed)
        {
            AddDic(Helpers.Language((int)LANGUAGE.PROPERTY_ATTACKSPEED), message.attack_speed - Helpers.playerData.m_attackSpeed);
        }

        if (Helpers.playerData.m_rebound != message.rebound)
        {
            AddDic(Helpers.Language((int)LANGUAGE.REBOUND), message.rebound - Helpers.playerData.m_rebound);
        }

        if (Helpers.playerData.m_ignoreDef != message.ignore_def)
        {
            AddDic(Helpers.Language((int)LANGUAGE.IGNOREDEF), message.ignore_def - Helpers.playerData.m_ignoreDef);
        }


        // Largest gain first, through Comparison.
        if (dic1.Count > 0)
            dic1.Sort(Comparison);
    }


    /// <summary>
    /// Appends one label and delta pair to dic1.
    /// </summary>
    private void AddDic(string str, int num)
    {
        PropertiesDate pd = new PropertiesDate(str, num);
        dic1.Add(pd);
    }

    //按num从大到小排序
    public int Comparison(PropertiesDate prize1, PropertiesDate prize2)
    {
        // Comparing the second item to the first reverses the order: nums 5 and 12 sort as 12,
        // then 5.
        return prize2.num.CompareTo(prize1.num);
    }
}
