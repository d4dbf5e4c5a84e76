/*
 * Drives the suit-attribute panel for one category at a time and reads every value from the
 * PropertieDateCount instance. SetTypeByOpen takes type 1 to 3, used as index type - 1 into the
 * instance's per-category arrays, sets the description and calls SetAttribute. SetAttribute
 * chooses which tier rows to show from IsActiveAbstruct. Each row is expanded into the shared
 * Attribute_list, turned into text lines by GetEquipStartAttribute and written to the label lists.
 * A tier not reached is shown in red and a reached tier in green.
 */
using UnityEngine;
using System.Collections.Generic;

public class Properties : MonoBehaviour
{
    #region 富文本

    [SerializeField]
    private UILabel DesLabel;

    [SerializeField]
    private GameObject Attribute_1;

    [SerializeField]
    private GameObject Attribute_2;

    [SerializeField]
    private UILabel Condition_1;

    [SerializeField]
    private UILabel Condition_2;

    [SerializeField]
    private UILabel Activi_1;

    [SerializeField]
    private UILabel Activi_2;

    //存在属性
    [SerializeField]
    private List<UILabel> attribute_1_label;

    //徘徊属性
    [SerializeField]
    private List<UILabel> attribute_2_label;

    /// <summary>
    /// Shared scratch dictionary that each AssemblyEquipStartAttribute call clears and refills, so
    /// it holds only the row expanded last.
    /// </summary>
    Dictionary<int, int> Attribute_list = new Dictionary<int, int>();

    [SerializeField]
    private GameObject Close;

    #endregion

    #region 变量

    //当前界面类型
    private int currentType;

    int Career;

    //是否全装备
    bool isAllEquip;

    //满足装备属性范围内包含的属性字段
    int TargetInt;

    int ExpectInt;

    #endregion

    /// <summary>
    /// Runs Init if it has not yet succeeded and hooks the close button; OnDestroy removes the same
    /// handler.
    /// </summary>
    void Start()
    {
        Career = Helpers.playerInfo.m_career;
        if (!SingleInstance.SingleInstance<PropertieDateCount>.instance.Init1)
        {
            SingleInstance.SingleInstance<PropertieDateCount>.instance.Init();
        }
        UIEventListener.Get(Close).onClick += CloseCallBack;
    }

    void OnDestroy()
    {
        UIEventListener.Get(Close).onClick -= CloseCallBack;
    }

    void CloseCallBack(GameObject sender)
    {
        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIProperties>(PanelShowStyle.Nomal);
    }

    /// <summary>
    /// Resets to no category and hides both panels.
    /// </summary>
    public void Recaver()
    {
        currentType = 0;
        Attribute_1.SetActive(false);
        Attribute_2.SetActive(false);
    }

    public void SetTypeByOpen(int type)
    {
        if (!SingleInstance.SingleInstance<PropertieDateCount>.instance.Init1)
        {
            SingleInstance.SingleInstance<PropertieDateCount>.instance.Init();
        }

        currentType = type;
        // Type must be 1 to 3, because type - 1 indexes the three-slot arrays.
        isAllEquip = SingleInstance.SingleInstance<PropertieDateCount>.instance.IsAllEquip[type - 1];
        TargetInt = SingleInstance.SingleInstance<PropertieDateCount>.instance.TargetInt[type - 1];
        ExpectInt = SingleInstance.SingleInstance<PropertieDateCount>.instance.ExpectInt[type - 1];

        int labelid = 0;
        switch (type)
        {
            case 1:
                {
                    labelid = 906901;
                    break;
                }

            case 2:
                {
                    labelid = 906902;
                    break;
                }

            case 3:
                {
                    labelid = 906903;
                    break;
                }
        }

        DesLabel.text = string.Format("[fffaba]{0}[-]", SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(labelid));
        Career = Helpers.playerInfo.m_career;
        //根据不同标签类型设置属性显示
        SetAttribute();
    }

    /// <summary>
    /// Builds display lines in Attribute_list's enumeration order. Min keys 6, 8 and 10 become one
    /// "name +min-max" line, max keys 7, 9 and 11 are skipped because their min line shows them,
    /// and every other key becomes "name +value". A max key whose min key is absent produces no
    /// line.
    /// </summary>
    void GetEquipStartAttribute(ref List<string> cur)
    {
        foreach (var item in Attribute_list)
        {
            string str = string.Empty;

            if (SingleInstance.SingleInstance<PropertieDateCount>.instance.CheckAssemblyAttribute(item.Key, Attribute_list, ref str, false))
            {
                cur.Add(str);
                continue;
            }
            else
            {
                if (!item.Key.Equals(7) && !item.Key.Equals(9) && !item.Key.Equals(11))
                {
                    str = string.Format("{0} +{1}", SingleInstance.SingleInstance<Helpers>.instance.GetAttributeStringByType(item.Key), item.Value);
                    cur.Add(str);
                }
            }
        }
    }

    /// <summary>
    /// State 0 shows Def1, the first tier not yet reached, in panel 1 in red. State -1 shows Def2,
    /// the top tier, in panel 1 in green. Any other state shows Def1 in panel 1 in green and Def2
    /// in panel 2 in red.
    /// </summary>
    void SetAttribute()
    {
        Attribute_1.SetActive(false);
        Attribute_2.SetActive(false);

      


        // Condition format strings per category; each one takes the row's m_terms as {0}.
        int[] exs_des = new int[]
            {
                906601,906602,906603
            };

        //当前激活的套装属性
        if (SingleInstance.SingleInstance<PropertieDateCount>.instance.IsActiveAbstruct[currentType - 1] == 0)  //两项都没激活   不显示上级属性
        {
            Attribute_1.SetActive(true);

            var def = SingleInstance.SingleInstance<PropertieDateCount>.instance.Def1[currentType - 1];

            SingleInstance.SingleInstance<PropertieDateCount>.instance.AssemblyEquipStartAttribute(def, ref Attribute_list);

            List<string> curAttribute = new List<string>();
            GetEquipStartAttribute(ref curAttribute);

            // Def1 can be null here when the row lookup found nothing, so the condition text is
            // cleared instead.
            if (def != null)
            {
                Condition_1.text = string.Format(SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(exs_des[currentType - 1]), def.m_terms);
            }
            else
            {
                Condition_1.text = string.Empty;
            }
            Activi_1.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950179);

            // Lines beyond the label count are dropped, and labels beyond the line count are
            // blanked.
            for (int i1 = 0; i1 < attribute_1_label.Count; i1++)
            {
                if (i1 >= curAttribute.Count)
                {
                    attribute_1_label[i1].text = string.Empty;
                }
                else
                {
                    attribute_1_label[i1].text = curAttribute[i1];
                    attribute_1_label[i1].color = Color.red;
                }
            }
            Condition_1.color = Color.red;
            Activi_1.color = Color.red;

            // Places the activation label right after the condition text by using the condition
            // label's width as the x offset.
            Activi_1.transform.localPosition = new Vector3(Condition_1.localSize.x, 0, 0);

        }
        else if (SingleInstance.SingleInstance<PropertieDateCount>.instance.IsActiveAbstruct[currentType - 1] == -1) //超越属性激活  隐藏下级属性
        {
            Attribute_2.SetActive(false);

            var def = SingleInstance.SingleInstance<PropertieDateCount>.instance.Def2[currentType - 1];

            SingleInstance.SingleInstance<PropertieDateCount>.instance.AssemblyEquipStartAttribute(def, ref Attribute_list);

            List<string> curAttribute = new List<string>();
            GetEquipStartAttribute(ref curAttribute);

            Attribute_1.SetActive(true);
            // Def2 is not null here because CheckIsActiveSuit sets -1 only when Def2 exists.
            Condition_1.text = string.Format(SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(exs_des[currentType - 1]), def.m_terms);
            Activi_1.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950180);

            for (int i1 = 0; i1 < attribute_1_label.Count; i1++)
            {
                if (i1 >= curAttribute.Count)
                {
                    attribute_1_label[i1].text = string.Empty;
                }
                else
                {
                    attribute_1_label[i1].text = curAttribute[i1];
                    attribute_1_label[i1].color = Color.green;
                }
            }
            Condition_1.color = Color.green;
            Activi_1.color = Color.green;

            Activi_1.transform.localPosition = new Vector3(Condition_1.localSize.x, 0, 0);
        }
        else
        {
            Attribute_1.SetActive(true);
            Attribute_2.SetActive(true);


            //激活套装部分属性
            if (SingleInstance.SingleInstance<PropertieDateCount>.instance.IsActiveAbstruct[currentType - 1] == 1)
            {
                var def = SingleInstance.SingleInstance<PropertieDateCount>.instance.Def1[currentType - 1];

                SingleInstance.SingleInstance<PropertieDateCount>.instance.AssemblyEquipStartAttribute(def, ref Attribute_list);
                List<string> curAttribute = new List<string>();
                GetEquipStartAttribute(ref curAttribute);

                Condition_1.text = string.Format(SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(exs_des[currentType - 1]), def.m_terms);
                Activi_1.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950180);

                for (int i1 = 0; i1 < attribute_1_label.Count; i1++)
                {
                    if (i1 >= curAttribute.Count)
                    {
                        attribute_1_label[i1].text = string.Empty;
                    }
                    else
                    {
                        attribute_1_label[i1].text = curAttribute[i1];
                        attribute_1_label[i1].color = Color.green;
                    }
                }

                Condition_1.color = Color.green;
                Activi_1.color = Color.green;

                Activi_1.transform.localPosition = new Vector3(Condition_1.localSize.x, 0, 0);
            }

            var def2 = SingleInstance.SingleInstance<PropertieDateCount>.instance.Def2[currentType - 1];

            // Expanding Def2 refills Attribute_list and replaces Def1's values, which the labels
            // above already show.
            if (SingleInstance.SingleInstance<PropertieDateCount>.instance.IsActiveAbstruct[currentType - 1] == 1)
            {
                SingleInstance.SingleInstance<PropertieDateCount>.instance.AssemblyEquipStartAttribute(def2, ref Attribute_list);
                List<string> curAttribute = new List<string>();
                GetEquipStartAttribute(ref curAttribute);

                Condition_2.text = string.Format(SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(exs_des[currentType - 1]), def2.m_terms);
                Activi_2.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(950179);
                for (int i1 = 0; i1 < attribute_2_label.Count; i1++)
                {
                    if (i1 >= curAttribute.Count)
                    {
                        attribute_2_label[i1].text = string.Empty;
                    }
                    else
                    {
                        attribute_2_label[i1].text = curAttribute[i1];
                        attribute_2_label[i1].color = Color.red;
                    }
                }

                Condition_2.color = Color.red;
                Activi_2.color = Color.red;

                Activi_2.transform.localPosition = new Vector3(Condition_2.localSize.x, 0, 0);
            }
        }
    }
}
