/*
 * Works out, for three equipment suit categories (strengthening, gem and star, at indexes 0, 1 and
 * 2 of every per-category array), which suit tier the player has reached and which tier comes
 * next, and turns a tier's table row into attribute values scaled by player level. Init must run
 * first. It reads the career, splits the global properties string into one threshold list per
 * category, and runs SetStreng, SetGem and SetStart to fill TargetInt, ExpectInt, Def1 and Def2.
 * It then runs CheckIsActiveSuit to reduce them to IsActiveAbstruct. Callers pass a Def1 or Def2
 * row to AssemblyEquipStartAttribute and format min-max pairs with CheckAssemblyAttribute.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PropertieDateCount : SingleInstance.SingleInstance<PropertieDateCount>
{
    #region 属性获取

    public EquipMent[] GetEquipItems()
    {
        return EquipItems;
    }

    /// <summary>
    /// Equipment slot array that each Set method fetches again from player data; only slots 0 to 10
    /// count toward any suit.
    /// </summary>
    private EquipMent[] EquipItems;
    /// <summary>
    /// Strengthening thresholds from the first segment of the global properties string, compared
    /// against the lowest strengthening level across slots 0 to 10.
    /// </summary>
    private List<int> strengTerm;

    /// <summary>
    /// Sum of the levels of every socketed gem on slots 0 to 10; SetGem resets it to 0 and
    /// recomputes it.
    /// </summary>
    private int GemNumLevel;

    public bool[] IsAllEquip
    {
        get { return isAllEquip; }
    }

    public int[] TargetInt
    {
        get { return targetInt; }
    }

    public int[] IsActiveAbstruct
    {
        get { return isActiveAbstruct; }
    }

    public int[] ExpectInt
    {
        get { return expectInt; }
    }

    /// <summary>
    /// Gem thresholds from the second segment, compared against GemNumLevel.
    /// </summary>
    private List<int> gemTerm;
    /// <summary>
    /// Star thresholds from the third segment, compared against the lowest EquipStart +
    /// EquipQuality * 10 across slots 0 to 10.
    /// </summary>
    private List<int> startTerm;

    /// <summary>
    /// True only when the threshold parse finished without an exception; Properties calls Init
    /// again whenever this is false.
    /// </summary>
    private bool m_init;

    public bool Init1
    {
        get { return m_init; }
    }

    public int GetGemNumLevel
    {
        get { return GemNumLevel; }
    }

    public List<int> GetstrengTerm()
    {
        return strengTerm;
    }

    public List<int> GetgemTerm()
    {
        return gemTerm;
    }

    public List<int> GetstartTerm()
    {
        return startTerm;
    }

    /// <summary>
    /// Per category: 0 when no tier is reached, 1 when a tier is reached and a higher one exists,
    /// -1 when the last tier is reached; it stays 0 when the needed row is null.
    /// </summary>
    private int[] isActiveAbstruct;
    /// <summary>
    /// Per category, false when any of slots 0 to 10 is empty; SetGem sets its entry to true and
    /// never clears it.
    /// </summary>
    private bool[] isAllEquip;
    /// <summary>
    /// Index into the category's threshold list of the tier shown as current. It is 0 both when no
    /// tier is reached and when the first tier is reached, and -1 once the last tier is reached.
    /// </summary>
    private int[] targetInt;
    /// <summary>
    /// Index of the next tier, -1 when no tier is reached, or the last index once the top is
    /// reached.
    /// </summary>
    private int[] expectInt;
    /// <summary>
    /// Row looked up from TargetInt's threshold, null when TargetInt is -1.
    /// </summary>
    private Suit_propsDef[] def1;
    /// <summary>
    /// Row looked up from ExpectInt's threshold, null when ExpectInt is -1.
    /// </summary>
    private Suit_propsDef[] def2;

    public Suit_propsDef[] Def1
    {
        get { return def1; }
    }

    public Suit_propsDef[] Def2
    {
        get { return def2; }
    }

    /// <summary>
    /// Player career read in Init, used as the middle digits of each suit row ID.
    /// </summary>
    int Career;

    #endregion

    #region 强化

    /// <summary>
    /// Category 0: the weakest strengthening level across slots 0 to 10 decides the tier, so one
    /// low piece holds the whole set back.
    /// </summary>
    private void SetStreng()
    {
        isAllEquip[0] = true;
        int i = 0;
        EquipItems = Helpers.playerData.m_equips.m_equips;
        var lvList = new List<int>();
        for (int t = 0; t < EquipItems.Length; t++)
        {
            // Slots 11 and beyond never affect suits.
            if (t >= 11)
                continue;
            // One empty slot fails the full-set requirement, and break stops collecting levels.
            if (EquipItems[t] == null || EquipItems[t].m_Item == null)
            {
                isAllEquip[i] = false;
                break;
            }
            lvList.Add(EquipItems[t].m_curStrongLv);
        }

        if (isAllEquip[i])
        {
            // An ascending sort puts the minimum at lvList[0].
            lvList.Sort((t1, t2) => { return t1 == t2 ? 0 : t1.CompareTo(t2); });
            var t3 = lvList[0];
            // Below the first threshold, Target 0 points at the first tier as the one to aim for,
            // and Expect -1 marks that none is reached.
            if (t3 < strengTerm[0])
            {
                TargetInt[i] = 0;
                ExpectInt[i] = -1;
            }
            else
            {
                // Each threshold met overwrites the result, so the last one met wins. With
                // strengTerm [10, 20, 30], a minimum of 25 meets 10 and 20 and ends at Target 1,
                // Expect 2. A minimum of 35 meets all three; the last index then gives Target -1,
                // Expect 2.
                for (int t = 0; t < strengTerm.Count; t++)
                {
                    if (t3 >= strengTerm[t])
                    {
                        if (t != strengTerm.Count - 1)
                        {
                            TargetInt[i] = t;
                            ExpectInt[i] = t + 1;
                        }
                        else
                        {
                            TargetInt[i] = -1;
                            ExpectInt[i] = t;
                        }
                    }
                }
            }
        }
        else
        {
            TargetInt[i] = 0;
            ExpectInt[i] = -1;
        }
        if (TargetInt[i] > -1)
        {
            // The row ID joins category number, career and threshold as decimal text: category 1,
            // career 2 and threshold 20 give "1220", parsed to 1220.
            def1[i] = SingleInstance.SingleInstance<Suit_propsDefManager>.instance.GetDataByID(int.Parse(string.Format("{0}{1}{2}", i + 1, Career, strengTerm[TargetInt[i]])));
            if (def1[i] == null)
            {
                Debug.LogError("策划，全局表的properties与强化套装list不一致");
            }
        }
        else
        {
            def1[i] = null;
        }
        if (ExpectInt[i] > -1)
        {
            def2[i] = SingleInstance.SingleInstance<Suit_propsDefManager>.instance.GetDataByID(int.Parse(string.Format("{0}{1}{2}", i + 1, Career, strengTerm[ExpectInt[i]])));
            if (def2[i] == null)
            {
                Debug.LogError("策划，全局表的properties与强化套装list不一致");
            }
        }
        else
        {
            def2[i] = null;
        }
    }

    #endregion

    #region 宝石

    /// <summary>
    /// Category 1 needs no full set. It sums gem levels over the occupied slots 0 to 10 and places
    /// the total among the gemTerm tiers.
    /// </summary>
    private void SetGem()
    {
        isAllEquip[1] = true;
        int i = 1;
        EquipItems = Helpers.playerData.m_equips.m_equips;
        GemNumLevel = 0;
        for (int index = 0; index < EquipItems.Length; index++)
        {
            if (EquipItems[index] == null || EquipItems[index].m_Item == null || index >= 11)
                continue;

            // Only sockets with a non-zero data id count; their lv strings are parsed and added,
            // so gems of level 3 and 4 add 7.
            var stone_Item_Infos = EquipItems[index].GetStone_Item_Info.FindAll(x => x.strone_data_id != 0);

            foreach (var item in stone_Item_Infos)
            {
                GemNumLevel = GemNumLevel + int.Parse(item.lv);
            }
        }

        // A zero total or an empty gemTerm falls back to Target 0, Expect -1.
        if (GemNumLevel > 0 && gemTerm.Count > 0)
        {
            if (GemNumLevel < gemTerm[0])
            {
                TargetInt[i] = 0;
                ExpectInt[i] = -1;
            }
            else
            {
                for (int t = 0; t < gemTerm.Count; t++)
                {
                    if (GemNumLevel >= gemTerm[t])
                    {
                        if (t != gemTerm.Count - 1)
                        {
                            TargetInt[i] = t;
                            ExpectInt[i] = t + 1;
                        }
                        else
                        {
                            TargetInt[i] = -1;
                            ExpectInt[i] = t;
                        }
                    }
                }
            }
        }
        else
        {
      
            TargetInt[i] = 0;
            ExpectInt[i] = -1;
        }
        // The upper bound stops an empty gemTerm from being indexed while Target is 0.
        if (TargetInt[i] > -1 && TargetInt[i] < gemTerm.Count)
        {
            def1[i] = SingleInstance.SingleInstance<Suit_propsDefManager>.instance.GetDataByID(int.Parse(string.Format("{0}{1}{2}", i + 1, Career, gemTerm[TargetInt[i]])));
            if (def1[i] == null)
            {
                Debug.LogError("@策划，全局表的properties与宝石套装list不一致");
            }
        }
        else
        {
            def1[i] = null;
        }

        if (ExpectInt[i] > -1)
        {
            def2[i] = SingleInstance.SingleInstance<Suit_propsDefManager>.instance.GetDataByID(int.Parse(string.Format("{0}{1}{2}", i + 1, Career, gemTerm[ExpectInt[i]])));
            if (def2[i] == null)
            {
                Debug.LogError("@策划，全局表的properties与宝石套装list不一致");
            }
        }
        else
        {
            def2[i] = null;
        }
    }

    #endregion

    #region 升星

    /// <summary>
    /// Category 2 uses the same full-set and minimum rule as SetStreng, scoring each piece as
    /// EquipStart + EquipQuality * 10, so quality 3 with 4 stars scores 34.
    /// </summary>
    private void SetStart()
    {
        int i = 2;
        isAllEquip[i] = true;
        EquipItems = Helpers.playerData.m_equips.m_equips;
        var lvList = new List<int>();
        for (int t = 0; t < EquipItems.Length; t++)
        {
            if (t >= 11)
                continue;
            if (EquipItems[t] == null || EquipItems[t].m_Item == null)
            {
                isAllEquip[i] = false;
                break;
            }
            lvList.Add(EquipItems[t].EquipStart + EquipItems[t].EquipQuality * 10);
        }

        // An empty startTerm is treated like an incomplete set.
        if (isAllEquip[i] && startTerm.Count > 0)
        {
            lvList.Sort((t1, t2) => { return t1 == t2 ? 0 : t1.CompareTo(t2); });
            var t3 = lvList[0];
            if (t3 < startTerm[0])
            {
                TargetInt[i] = 0;
                ExpectInt[i] = -1;
            }
            else
            {
                for (int t = 0; t < startTerm.Count; t++)
                {
                    if (t3 >= startTerm[t])
                    {
                        if (t != startTerm.Count - 1)
                        {
                            TargetInt[i] = t;
                            ExpectInt[i] = t + 1;
                        }
                        else
                        {
                            TargetInt[i] = -1;
                            ExpectInt[i] = t;
                        }
                    }
                }
            }
        }
        else
        {
            TargetInt[i] = 0;
            ExpectInt[i] = -1;
        }
        if (TargetInt[i] > -1 && TargetInt[i] < startTerm.Count)
        {
            def1[i] = SingleInstance.SingleInstance<Suit_propsDefManager>.instance.GetDataByID(int.Parse(string.Format("{0}{1}{2}", i + 1, Career, startTerm[TargetInt[i]])));
            if (def1[i] == null)
            {
                Debug.LogError("@策划，全局表的properties与升星套装list不一致");
            }
        }
        else
        {
            def1[i] = null;
        }

        if (ExpectInt[i] > -1)
        {
            def2[i] = SingleInstance.SingleInstance<Suit_propsDefManager>.instance.GetDataByID(int.Parse(string.Format("{0}{1}{2}", i + 1, Career, startTerm[ExpectInt[i]])));
            if (def2[i] == null)
            {
                Debug.LogError("@策划，全局表的properties与升星套装list不一致");
            }
        }
        else
        {
            def2[i] = null;
        }
    }

    #endregion

    #region main

    /// <summary>
    /// Rebuilds every array, so IsActiveAbstruct starts at 0 on each call.
    /// </summary>
    public void Init()
    {
        Career = Helpers.playerInfo.m_career;

        strengTerm = new List<int>();
        gemTerm = new List<int>();
        startTerm = new List<int>();

        //强化 宝石  升星
        isAllEquip = new bool[3];
        targetInt = new int[3];
        expectInt = new int[3];
        isActiveAbstruct = new int[3];
        def1 = new Suit_propsDef[3];
        def2 = new Suit_propsDef[3];
        string DataStr = Helpers.globalVariable.m_properties;
        // Segment [0] holds the strengthening thresholds, [1] the gem thresholds and [2] the star
        // thresholds, each as a comma-separated list of ints.
        string[] normalString = SingleInstance.SingleInstance<Helpers>.instance.NormalDecode(DataStr);
        // With no segments, the method returns before any Set method runs, so all results keep
        // their default values.
        if (normalString.Length <= 0)
        {
            m_init = false;

            Debug.LogError("策划配置有问题啊,全局表套装属性条件字段");
            return;
        }
        try
        {
            if (normalString.Length >= 1)
            {
                string StrengStr = normalString[0];
                int[] StrengStrEx = SingleInstance.SingleInstance<Helpers>.instance.NormalDecodeToInt(StrengStr, ',');
                for (int i1 = 0; i1 < StrengStrEx.Length; i1++)
                {
                    strengTerm.Add(StrengStrEx[i1]);
                }
            }
            else
            {
                Debug.LogError("全局字段所有套装属性都没配置");
            }
            if (normalString.Length >= 2)
            {
                string GemTermStr = normalString[1];
                int[] GemTermList = SingleInstance.SingleInstance<Helpers>.instance.NormalDecodeToInt(GemTermStr, ',');
                for (int i1 = 0; i1 < GemTermList.Length; i1++)
                {
                    gemTerm.Add(GemTermList[i1]);
                }
            }
            else
            {
                Debug.LogError("全局字段宝石套装属性没配置");
            }

            if (normalString.Length >= 3)
            {
                string StartStr = normalString[2];
                int[] StartList = SingleInstance.SingleInstance<Helpers>.instance.NormalDecodeToInt(StartStr, ',');
                for (int i1 = 0; i1 < StartList.Length; i1++)
                {
                    startTerm.Add(StartList[i1]);
                }
            }
            else
            {
                Debug.LogError("全局字段升星套装属性没配置");
            }
            m_init = true;
        }
        catch (Exception e)
        {
            m_init = false;
            Debug.LogError(e.Message);
        }
        finally
        {
            // The finally block runs the three Set methods even after a parse exception, using
            // whatever thresholds were added before it.
            SetStreng();
            SetGem();
            SetStart();
        }

        // Must come after the Set methods because it reads their Target, Expect and Def results.
        CheckIsActiveSuit();
    }

    /// <summary>
    /// Replaces the contents of _list with the row's non-zero stats, keyed by attribute type. Hp,
    /// attack, magic, dow, def and magic def scale through Formula_1; hit, miss, crit, crit dodge,
    /// ren_xin and attack speed scale through Formula_2. A null row leaves the dictionary empty.
    /// Each key appears once here, so after Clear the Add branch is the one taken.
    /// </summary>
    public void AssemblyEquipStartAttribute(Suit_propsDef def, ref Dictionary<int, int> _list)
    {
        _list.Clear();
        if (def == null || def == null)
            return;
        if (!def.m_hp.Equals(0))
        {
            if (_list.ContainsKey(2))
            {
                _list[2] += Formula_1(def.m_hp);
            }
            else
            {
                _list.Add(2, Formula_1(def.m_hp));
            }
        }
        // A range's min and max go to consecutive keys (6/7, 8/9, 10/11), which
        // CheckAssemblyAttribute pairs up.
        if (!def.m_atk_min.Equals(0))
        {
            if (_list.ContainsKey(6))
            {
                _list[6] += Formula_1(def.m_atk_min);
            }
            else
            {
                _list.Add(6, Formula_1(def.m_atk_min));
            }
        }
        if (!def.m_atk_max.Equals(0))
        {
            if (_list.ContainsKey(7))
            {
                _list[7] += Formula_1(def.m_atk_max);
            }
            else
            {
                _list.Add(7, Formula_1(def.m_atk_max));
            }
        }

        if (!def.m_magic_min.Equals(0))
        {
            if (_list.ContainsKey(8))
            {
                _list[8] += Formula_1(def.m_magic_min);
            }
            else
            {
                _list.Add(8, Formula_1(def.m_magic_min));
            }
        }
        if (!def.m_magic_max.Equals(0))
        {
            if (_list.ContainsKey(9))
            {
                _list[9] += Formula_1(def.m_magic_max);
            }
            else
            {
                _list.Add(9, Formula_1(def.m_magic_max));
            }
        }
        if (!def.m_dow_min.Equals(0))
        {
            if (_list.ContainsKey(10))
            {
                _list[10] += Formula_1(def.m_dow_min);
            }
            else
            {
                _list.Add(10, Formula_1(def.m_dow_min));
            }
        }
        if (!def.m_dow_max.Equals(0))
        {
            if (_list.ContainsKey(11))
            {
                _list[11] += Formula_1(def.m_dow_max);
            }
            else
            {
                _list.Add(11, Formula_1(def.m_dow_max));
            }
        }

        if (!def.m_def.Equals(0))
        {
            if (_list.ContainsKey(12))
            {
                _list[12] += Formula_1(def.m_def);
            }
            else
            {
                _list.Add(12, Formula_1(def.m_def));
            }
        }
        if (!def.m_magic_def.Equals(0))
        {
            if (_list.ContainsKey(13))
            {
                _list[13] += Formula_1(def.m_magic_def);
            }
            else
            {
                _list.Add(13, Formula_1(def.m_magic_def));
            }
        }
        if (!def.m_hit.Equals(0))
        {
            if (_list.ContainsKey(14))
            {
                _list[14] += Formula_2(def.m_hit);
            }
            else
            {
                _list.Add(14, Formula_2(def.m_hit));
            }
        }
        if (!def.m_miss.Equals(0))
        {
            if (_list.ContainsKey(15))
            {
                _list[15] += Formula_2(def.m_miss);
            }
            else
            {
                _list.Add(15, Formula_2(def.m_miss));
            }
        }
        if (!def.m_crit.Equals(0))
        {
            if (_list.ContainsKey(26))
            {
                _list[26] += Formula_2(def.m_crit);
            }
            else
            {
                _list.Add(26, Formula_2(def.m_crit));
            }
        }
        if (!def.m_crit_dodge.Equals(0))
        {
            if (_list.ContainsKey(28))
            {
                _list[28] += Formula_2(def.m_crit_dodge);
            }
            else
            {
                _list.Add(28, Formula_2(def.m_crit_dodge));
            }
        }
        if (!def.m_ren_xin.Equals(0))
        {
            if (_list.ContainsKey(17))
            {
                _list[17] += Formula_2(def.m_ren_xin);
            }
            else
            {
                _list.Add(17, Formula_2(def.m_ren_xin));
            }
        }
        if (!def.m_atk_speed.Equals(0))
        {
            if (_list.ContainsKey(16))
            {
                _list[16] += Formula_2(def.m_atk_speed);
            }
            else
            {
                _list.Add(16, Formula_2(def.m_atk_speed));
            }
        }
    }

    /// <summary>
    /// Handles only the min keys 6, 8 and 10. It writes "name +min-max" using the next key as the
    /// max, reads a missing key as 0, and returns true. Any other type returns false and leaves str
    /// unchanged.
    /// </summary>
    public bool CheckAssemblyAttribute(int type, Dictionary<int, int> dic, ref string str, bool showColor)
    {
        if (type.Equals(6))
        {
            int Min;
            int temp = 0;
            dic.TryGetValue(6, out Min);
            dic.TryGetValue(7, out temp);
            str = string.Format("{0} +{1}-{2}", SingleInstance.SingleInstance<Helpers>.instance.GetAttributeStringByType(6), Min, temp);
            return true;
        }
        else if (type.Equals(8))
        {
            int Min;
            int temp = 0;
            dic.TryGetValue(8, out Min);
            dic.TryGetValue(9, out temp);
            str = string.Format("{0} +{1}-{2}", SingleInstance.SingleInstance<Helpers>.instance.GetAttributeStringByType(8), Min, temp);
            return true;
        }
        else if (type.Equals(10))
        {
            int Min;
            int temp = 0;
            dic.TryGetValue(10, out Min);
            dic.TryGetValue(11, out temp);
            str = string.Format("{0} +{1}-{2}", SingleInstance.SingleInstance<Helpers>.instance.GetAttributeStringByType(10), Min, temp);
            return true;
        }

        return false;
    }

    #region 判断激活

    /// <summary>
    /// Maps each category's pair to a state: Target set with Expect -1 gives 0, Target -1 with
    /// Expect set gives -1, and both set gives 1. Each value is written only when the row it
    /// depends on exists.
    /// </summary>
    private void CheckIsActiveSuit()
    {
        for (int i = 0; i < 3; i++)
        {
            if (TargetInt[i] != -1 && ExpectInt[i] == -1)
            {
                if (Def1[i] != null)
                {
                    IsActiveAbstruct[i] = 0;
                }
            }
            else if (TargetInt[i] == -1 && ExpectInt[i] != -1)
            {
                if (Def2[i] != null)
                {
                    IsActiveAbstruct[i] = -1;
                }
            }
            else
            {
                if (Def1[i] != null)
                {
                    IsActiveAbstruct[i] = 1;
                }

                if (Def2[i] != null)
                {
                    IsActiveAbstruct[i] = 1;
                }
            }
        }
    }

    #endregion

    #region 属性计算公式

    /// <summary>
    /// Computes floor((0.15·L² + 5·L) · 0.0225 · normal) for player level L. At level 10 with
    /// normal 100, (15 + 50) · 0.0225 = 1.4625, and 1.4625 × 100 floors to 146.
    /// </summary>
    private int Formula_1(int normal)
    {
        int result = 0;
        result = Mathf.FloorToInt((float)((Mathf.Pow(Helpers.playerInfo.m_level, 2) * 0.15f + Helpers.playerInfo.m_level * 5) * 0.0225) * normal);
        return result;
    }

    /// <summary>
    /// Computes floor(L^1.8 · (5 + 0.95·L) · 0.018 · 0.36 / 11 · normal). At level 10 the factor is
    /// about 63.1 · 14.5 · 0.018 · 0.36 / 11 ≈ 0.539, so normal 100 gives 53.
    /// </summary>
    private int Formula_2(int normal)
    {
        int result = 0;
        result = Mathf.FloorToInt((float)(Mathf.Pow(Helpers.playerInfo.m_level, 1.8f) * (5 + Helpers.playerInfo.m_level * 0.95f) * 0.018 * (Mathf.Pow(0.6f, 2)) / 11d) * normal);
        return result;
    }

    #endregion

    #endregion
}
