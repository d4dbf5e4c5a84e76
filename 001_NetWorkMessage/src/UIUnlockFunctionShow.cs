/*
 * Shows an unlock popup for either a newly unlocked function or a property tier. UnLock_Function
 * calls Ref, which fills panel 0 from UnlockFunctionManager. UnLock_Property calls RefProperties,
 * which fills panel 1 and looks up a Suit_propsDef. It turns the def's non-zero fields into
 * level-scaled values in Attribute_list and formats them into the m_attr labels. Both paths set
 * m_work, show m_go and reset m_counter. Update then holds the popup at full scale, shrinks it
 * between 3 and 3.5 seconds and hides it. SetGOActivite indexes m_panel by the UnlockHint_Type
 * value, so the panel order must match the enum.
 */
using System;
using System.Collections.Generic;
using UnityCommon;
using UnityEngine;
using UnitySampleAssets.ImageEffects;

public class UIUnlockFunctionShow : MonoBehaviour
{
    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private UILabel m_text;
    [SerializeField]
    private UILabel[] m_attr;
    [SerializeField]
    private GameObject[] m_panel;
    [SerializeField]
    private ParticleScaleControl m_control;
    [SerializeField]
    private GameObject m_go;

    private TimeCounter m_counter;
    private bool m_work;

    /// <summary>
    /// Maps an attribute ID to its scaled bonus. It is cleared and rebuilt by
    /// AssemblyEquipStartAttribute on each property unlock.
    /// </summary>
    private Dictionary<int, int> Attribute_list = new Dictionary<int, int>();

    private UnlockHint_Type m_type;

    /// <summary>
    /// Offset the popup moves toward while shrinking in Update. At scale s it sits at (1 - s) of
    /// this offset.
    /// </summary>
    private float x;
    private float y;

    void Start()
    {
        m_counter = new TimeCounter();
        // Both subscriptions use generic overloads matching the handler signatures. OnDestroy must
        // remove them with the same type arguments.
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.UnLock_Function, Ref);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int, int>(UIEventEnum.UnLock_Property, RefProperties);
    }

    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.UnLock_Function, Ref);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int, int>(UIEventEnum.UnLock_Property, RefProperties);
    }

    private void Ref(int taskId)
    {
        // m_text is re-fetched on every call because RefProperties points it at panel 1's label,
        // so it always refers to the panel used last.
        m_text = m_panel[0].transform.FindChild("Label").GetComponent<UILabel>();
        m_type = UnlockHint_Type.UnlockFunction;
        // Special names take precedence over the normal unlock lookup. SpecialDic is indexed
        // without a check, so it must also contain taskId.
        if (SingleInstance.SingleInstance<UnlockFunctionManager>.instance.SpecialNameDic != null
            && SingleInstance.SingleInstance<UnlockFunctionManager>.instance.SpecialNameDic.ContainsKey(taskId))
        {
            SetGOActivite(m_type);
            m_work = true;
            m_go.SetActive(true);
            m_counter.ResetCounter();
            m_text.text = SingleInstance.SingleInstance<UnlockFunctionManager>.instance.SpecialNameDic[taskId];
            //icon改成用任务ID来赋值
            m_icon.spriteName = SingleInstance.SingleInstance<UnlockFunctionManager>.instance.SpecialDic[taskId].m_icon;
            
        }
        else if (SingleInstance.SingleInstance<UnlockFunctionManager>.instance.IsUnlockByTaskID(taskId))
        {
            // A task ID found in neither the special names nor IsUnlockByTaskID leaves the popup
            // untouched.
            SetGOActivite(m_type);
            m_type = UnlockHint_Type.UnlockFunction;
            m_work = true;
            m_go.SetActive(true);
            m_counter.ResetCounter();
            m_text.text = SingleInstance.SingleInstance<UnlockFunctionManager>.instance.GetName(taskId);
            //icon改成用任务ID来赋值
            m_icon.spriteName = SingleInstance.SingleInstance<UnlockFunctionManager>.instance.GetIcon(taskId);
        }
    }

    /// <summary>
    /// The lookup ID is the decimal text of type, career and term run together. For example, type
    /// 2, career 3 and term 5 give "235", so 235. Multi-digit careers or terms lengthen the number.
    /// </summary>
    private void RefProperties(int type, int term)//0=功能解锁,1 = 战力解锁, 2 = 暴击解锁,3 = 闪避解锁   ,term=节数
    {
        m_type = UnlockHint_Type.PropertyActivition;
        m_text = m_panel[1].transform.FindChild("ltite").GetComponent<UILabel>();
        m_icon.spriteName = "icon_duanzaot";
        var def = SingleInstance.SingleInstance<Suit_propsDefManager>.instance.GetDataByID(int.Parse(string.Format("{0}{1}{2}", type, Helpers.playerInfo.m_career, term)));
        // A type other than 1 to 3 leaves the title with whatever text it held before.
        switch (type)
        {
            case 1:
                m_text.text = string.Format(Helpers.Language(906601), term);
                break;
            case 2:
                m_text.text = string.Format(Helpers.Language(906602), term);
                break;
            case 3:
                m_text.text = string.Format(Helpers.Language(906603), term);
                break;
        }
        // With no matching def nothing is shown, although the title and icon have already been
        // changed above.
        if (def != null)
        {
            SetGOActivite(m_type);
            AssemblyEquipStartAttribute(def, ref Attribute_list);
            List<string> attributeText = new List<string>();
            GetEquipStartAttribute(ref attributeText);
            // Labels beyond the attribute count are blanked, and attributes beyond the label count
            // are not shown.
            for (int i = 0; i < m_attr.Length; i++)
            {
                if (i >= attributeText.Count)
                {
                    m_attr[i].text = string.Empty;
                }
                else
                {
                    m_attr[i].text = attributeText[i];
                }
            }
            m_work = true;
            m_go.SetActive(true);
            m_counter.ResetCounter();
        }
    }

    /// <summary>
    /// Hides every panel, then shows the one whose index equals the enum value. m_panel must have
    /// more entries than the largest value passed.
    /// </summary>
    private void SetGOActivite(UnlockHint_Type type)
    {
        for (int i = 0; i < m_panel.Length;i++ )
        {
            m_panel[i].SetActive(false);
        }
        m_panel[(int)type].SetActive(true);
    }

    //添加代码调整位置
    void Update()
    {
        if (m_work)
        {
            float passTime = m_counter.GetPassTime();
            // For the first second the scale is forced back to 1. Between 1 and 3 seconds nothing
            // is changed, so the popup just holds.
            if (passTime <= 1)//1秒钟显示出来
            {
                m_go.transform.localScale = Vector3.one;
            }
            else if (passTime >= 3 && passTime <= 3.5f)// 开始换小动画
            {
                // The scale runs from 1 down to 0 across the half second. For example, passTime
                // 3.25 gives 0.5, so the popup is half size and halfway to (x, y). The
                // two-argument Vector3 sets z to 0.
                float bocalscal=(3.5f - passTime) / 0.5f;
                m_go.transform.localScale = new Vector3(bocalscal, bocalscal);
                m_go.transform.localPosition = new Vector3(x*(1.0f - bocalscal), y * (1.0f - bocalscal));
            }
            else if (passTime > 3.5f)
            {
                // After 3.5 seconds the run ends, and both the popup and the particle control's
                // object are hidden.
                m_work = false;
                m_go.SetActive(false);
                m_control.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Builds one display line per entry, in dictionary order. The three min-attack keys become a
    /// combined "name +min-max" line through CheckAssemblyAttribute. Keys 7, 9 and 11 are skipped,
    /// and every other key becomes "name +value".
    /// </summary>
    public void GetEquipStartAttribute(ref List<string> cur)
    {
        foreach (var kv in Attribute_list)
        {
            string attributeText = string.Empty;
            if (CheckAssemblyAttribute(kv.Key, Attribute_list, ref attributeText, false))
            {
                cur.Add(attributeText);
                continue;
            }
            if (kv.Key != 7 && kv.Key != 9 && kv.Key != 11)
            {
                attributeText = string.Format("{0} +{1}", SingleInstance.SingleInstance<Helpers>.instance.GetAttributeStringByType(kv.Key), kv.Value);
                cur.Add(attributeText);
            }
        }
    }
    /// <summary>
    /// Returns true and writes a range line only for the physical, magic and D min-attack types.
    /// For example, P_Atk_Min 10 and P_Atk_Max 20 give "name +10-20".
    /// </summary>
    private bool CheckAssemblyAttribute(int type, Dictionary<int, int> dic, ref string str, bool showColor)
    {
        // 攻击的属性
        if (type.Equals((int)AttributeEnum.P_Atk_Min))
        {
            int min;
            int max = 0;
            // TryGetValue leaves 0 in an out value whose key is absent, so a min with no max reads
            // as "+min-0".
            dic.TryGetValue((int)AttributeEnum.P_Atk_Min, out min);
            dic.TryGetValue((int)AttributeEnum.P_Atk_Max, out max);
            str = string.Format("{0} +{1}-{2}", SingleInstance.SingleInstance<Helpers>.instance.GetAttributeStringByType((int)AttributeEnum.P_Atk_Min), min, max);
            return true;
        }
        else if (type.Equals((int)AttributeEnum.M_Atk_Min))
        {
            int min;
            int max = 0;
            dic.TryGetValue((int)AttributeEnum.M_Atk_Min, out min);
            dic.TryGetValue((int)AttributeEnum.M_Atk_Max, out max);
            str = string.Format("{0} +{1}-{2}", SingleInstance.SingleInstance<Helpers>.instance.GetAttributeStringByType((int)AttributeEnum.M_Atk_Min), min, max);
            return true;
        }
        else if (type.Equals((int)AttributeEnum.D_Atk_Min))
        {
            int min;
            int max = 0;
            dic.TryGetValue((int)AttributeEnum.D_Atk_Min, out min);
            dic.TryGetValue((int)AttributeEnum.D_Atk_Max, out max);
            str = string.Format("{0} +{1}-{2}", SingleInstance.SingleInstance<Helpers>.instance.GetAttributeStringByType((int)AttributeEnum.D_Atk_Min), min, max);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Clears _list and adds one entry for each non-zero field of def. HP, attack and defence
    /// values go through Formula_1; hit, miss, crit, crit dodge, RenXin and attack speed go through
    /// Formula_2. Zero fields are skipped so they produce no line.
    /// </summary>
    private void AssemblyEquipStartAttribute(Suit_propsDef def, ref Dictionary<int, int> _list)
    {
        _list.Clear();
        if (def != null && def != null)
        {
            #region 攻击力
            if (!def.m_hp.Equals(0))
            {
                if (_list.ContainsKey((int)AttributeEnum.Hp_Max))
                {
                    _list[(int)AttributeEnum.Hp_Max] = _list[(int)AttributeEnum.Hp_Max] + Formula_1(def.m_hp);
                }
                else
                {
                    _list.Add((int)AttributeEnum.Hp_Max, Formula_1(def.m_hp));
                }
            }
            if (!def.m_atk_min.Equals(0))
            {
                if (_list.ContainsKey((int)AttributeEnum.P_Atk_Min))
                {
                    _list[(int)AttributeEnum.P_Atk_Min] = _list[(int)AttributeEnum.P_Atk_Min] + Formula_1(def.m_atk_min);
                }
                else
                {
                    _list.Add((int)AttributeEnum.P_Atk_Min, Formula_1(def.m_atk_min));
                }
            }
            if (!def.m_atk_max.Equals(0))
            {
                if (_list.ContainsKey((int)AttributeEnum.P_Atk_Max))
                {
                    _list[(int)AttributeEnum.P_Atk_Max] = _list[(int)AttributeEnum.P_Atk_Max] + Formula_1(def.m_atk_max);
                }
                else
                {
                    _list.Add((int)AttributeEnum.P_Atk_Max, Formula_1(def.m_atk_max));
                }
            }
            if (!def.m_magic_min.Equals(0))
            {
                if (_list.ContainsKey((int)AttributeEnum.M_Atk_Min))
                {
                    _list[(int)AttributeEnum.M_Atk_Min] = _list[(int)AttributeEnum.M_Atk_Min] + Formula_1(def.m_magic_min);
                }
                else
                {
                    _list.Add((int)AttributeEnum.M_Atk_Min, Formula_1(def.m_magic_min));
                }
            }
            if (!def.m_magic_max.Equals(0))
            {
                if (_list.ContainsKey((int)AttributeEnum.M_Atk_Max))
                {
                    _list[(int)AttributeEnum.M_Atk_Max] = _list[(int)AttributeEnum.M_Atk_Max] + Formula_1(def.m_magic_max);
                }
                else
                {
                    _list.Add((int)AttributeEnum.M_Atk_Max, Formula_1(def.m_magic_max));
                }
            }
            if (!def.m_dow_min.Equals(0))
            {
                if (_list.ContainsKey((int)AttributeEnum.D_Atk_Min))
                {
                    _list[(int)AttributeEnum.D_Atk_Min] = _list[(int)AttributeEnum.D_Atk_Min] + Formula_1(def.m_dow_min);
                }
                else
                {
                    _list.Add((int)AttributeEnum.D_Atk_Min, Formula_1(def.m_dow_min));
                }
            }
            if (!def.m_dow_max.Equals(0))
            {
                if (_list.ContainsKey((int)AttributeEnum.D_Atk_Max))
                {
                    _list[(int)AttributeEnum.D_Atk_Max] = _list[(int)AttributeEnum.D_Atk_Max] + Formula_1(def.m_dow_max);
                }
                else
                {
                    _list.Add((int)AttributeEnum.D_Atk_Max, Formula_1(def.m_dow_max));
                }
            }
            #endregion

            #region 防御力
            if (!def.m_def.Equals(0))
            {
                if (_list.ContainsKey((int)AttributeEnum.P_Def))
                {
                    _list[(int)AttributeEnum.P_Def] = _list[(int)AttributeEnum.P_Def] + Formula_1(def.m_def);
                }
                else
                {
                    _list.Add((int)AttributeEnum.P_Def, Formula_1(def.m_def));
                }
            }
            if (!def.m_magic_def.Equals(0))
            {
                if (_list.ContainsKey((int)AttributeEnum.M_Def))
                {
                    _list[(int)AttributeEnum.M_Def] = _list[(int)AttributeEnum.M_Def] + Formula_1(def.m_magic_def);
                }
                else
                {
                    _list.Add((int)AttributeEnum.M_Def, Formula_1(def.m_magic_def));
                }
            }
            #endregion

            #region 命中与闪避
            if (!def.m_hit.Equals(0))
            {
                if (_list.ContainsKey((int)AttributeEnum.HitBase))
                {
                    _list[(int)AttributeEnum.HitBase] = _list[(int)AttributeEnum.HitBase] + Formula_2(def.m_hit);
                }
                else
                {
                    _list.Add((int)AttributeEnum.HitBase, Formula_2(def.m_hit));
                }
            }
            if (!def.m_miss.Equals(0))
            {
                if (_list.ContainsKey((int)AttributeEnum.MissBase))
                {
                    _list[(int)AttributeEnum.MissBase] = _list[(int)AttributeEnum.MissBase] + Formula_2(def.m_miss);
                }
                else
                {
                    _list.Add((int)AttributeEnum.MissBase, Formula_2(def.m_miss));
                }
            }
            if (!def.m_crit.Equals(0))
            {
                if (_list.ContainsKey((int)AttributeEnum.CriPro))
                {
                    _list[(int)AttributeEnum.CriPro] = _list[(int)AttributeEnum.CriPro] + Formula_2(def.m_crit);
                }
                else
                {
                    _list.Add((int)AttributeEnum.CriPro, Formula_2(def.m_crit));
                }
            }
            if (!def.m_crit_dodge.Equals(0))
            {
                if (_list.ContainsKey((int)AttributeEnum.CriDodgePro))
                {
                    _list[(int)AttributeEnum.CriDodgePro] = _list[(int)AttributeEnum.CriDodgePro] + Formula_2(def.m_crit_dodge);
                }
                else
                {
                    _list.Add((int)AttributeEnum.CriDodgePro, Formula_2(def.m_crit_dodge));
                }
            }
            if (!def.m_ren_xin.Equals(0))
            {
                if (_list.ContainsKey((int)AttributeEnum.RenXin))
                {
                    _list[(int)AttributeEnum.RenXin] = _list[(int)AttributeEnum.RenXin] + Formula_2(def.m_ren_xin);
                }
                else
                {
                    _list.Add((int)AttributeEnum.RenXin, Formula_2(def.m_ren_xin));
                }
            }
            if (!def.m_atk_speed.Equals(0))
            {
                if (_list.ContainsKey((int)AttributeEnum.SpeedRate))
                {
                    _list[(int)AttributeEnum.SpeedRate] = _list[(int)AttributeEnum.SpeedRate] + Formula_2(def.m_atk_speed);
                }
                else
                {
                    _list.Add((int)AttributeEnum.SpeedRate, Formula_2(def.m_atk_speed));
                }
            }

            #endregion

        }
    }

    /// <summary>
    /// 公式1=归一化*（当前角色等级^2*0.15+角色等级*5）*0.0225
    /// </summary>
    private int Formula_1(int normal)
    {
        int value = 0;
        // The level factor is (level² × 0.15 + level × 5) × 0.0225, then multiplied by normal and
        // floored. At level 10 the factor is 65 × 0.0225 = 1.4625, so normal 100 gives 146.25 and
        // then 146. Level 0 gives 0.
        value = Mathf.FloorToInt((float)((Mathf.Pow(Helpers.playerInfo.m_level, 2) * 0.15f + Helpers.playerInfo.m_level * 5) * 0.0225) * normal);
        return value;
    }

    /// <summary>
    /// 公式2=归一化*（当前角色等级^1.8）*（5+角色等级*0.95）*0.018*（0.6^2）/11
    /// </summary>
    private int Formula_2(int normal)
    {
        int value = 0;
        // The factor is level^1.8 × (5 + level × 0.95) × 0.018 × 0.36 / 11. At level 10 that is
        // about 63.1 × 14.5 × 0.018 × 0.36 / 11 ≈ 0.539, so normal 100 gives 53.9 and then 53.
        value = Mathf.FloorToInt((float)(Mathf.Pow(Helpers.playerInfo.m_level, 1.8f) * (5 + Helpers.playerInfo.m_level * 0.95f) * 0.018 * Mathf.Pow(0.6f, 2) / 11d) * normal);
        return value;
    }
}
