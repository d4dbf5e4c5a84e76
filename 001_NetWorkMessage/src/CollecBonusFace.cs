/*
 * Turns League_cjgDef table rows into display text for a guild bonus panel. CollecBonusData looks
 * up one row and the row named by its m_next_id. It then formats a label-plus-value string for the
 * current and next level, chosen by the row's type. CollecBonusFace waits for the
 * Cuild_BookHome_Ref event, passes GuildInfo.m_cjgInfos to CollecBonusList and shows the guild
 * fund. Because it subscribes in Awake and unsubscribes in OnDestroy, the panel refreshes only
 * when that event fires, not when it is enabled.
 */
using UnityCommon.SingleInstance;
using UnityEngine;

public class CollecBonusData
{
    public int id;
    League_cjgDef def;
    public int type;
    public string m_curRe;  // 当前增加的属性
    public string m_nextRe; // 明日增加的属性
    public int m_upNeed;    // 下一个
    public int m_lv;
    public int m_limit;     // 该藏经阁可以到的最高等级
    public string m_name;
    public string m_icon;

    /// <summary>
    /// mid must be an id present in League_cjgDefManager, because def's fields are read directly; a
    /// missing next row is allowed and only empties m_nextRe.
    /// </summary>
    public CollecBonusData(int mid)
    {
        id = mid;
        def = SingleInstance<League_cjgDefManager>.instance.GetDataByID(mid);
        type = def.m_type;
        m_upNeed = def.m_cost;
        m_lv = def.m_level;
        m_name = Helpers.Language(def.m_nameID);
        m_icon = def.m_icon_name;
        m_limit = def.m_limit_lv;

        var nextDef = SingleInstance<League_cjgDefManager>.instance.GetDataByID(def.m_next_id);
        // A type outside 1 to 5 matches no case, so m_curRe and m_nextRe stay null.
        switch (type)
        {
            case 1:
                {
                    m_curRe = SingleInstance<Helpers>.instance.GetLanguageString(950001) + "+" + def.m_hp;
                    if (nextDef != null)
                        m_nextRe = SingleInstance<Helpers>.instance.GetLanguageString(950001) + "+" + nextDef.m_hp;
                    else
                        m_nextRe = string.Empty;
                    break;
                }
            case 2:
                {
                    // Type 2 picks the attack pair by the player's m_career: 1 uses the physical
                    // range, 2 the magic range, and any other value the m_dow range. With min 10
                    // and max 20 the text reads label+10-20.
                    if (SingleInstance<GameGlobalData>.instance.playerData.m_info.m_career == 1)
                    {
                        m_curRe = SingleInstance<Helpers>.instance.GetLanguageString(950002) + "+" + def.m_phy_atk_min + "-" + def.m_phy_atk_max;
                        if (nextDef != null)
                            m_nextRe = SingleInstance<Helpers>.instance.GetLanguageString(950002) + "+" + nextDef.m_phy_atk_min + "-" + nextDef.m_phy_atk_max;
                        else
                            m_nextRe = string.Empty;
                    }
                    else if (SingleInstance<GameGlobalData>.instance.playerData.m_info.m_career == 2)
                    {
                        m_curRe = SingleInstance<Helpers>.instance.GetLanguageString(950003) + "+" + def.m_magic_atk_min + "-" + def.m_magic_atk_max;
                        if (nextDef != null)
                            m_nextRe = SingleInstance<Helpers>.instance.GetLanguageString(950003) + "+" + nextDef.m_magic_atk_min + "-" + nextDef.m_magic_atk_max;
                        else
                            m_nextRe = string.Empty;
                    }
                    else
                    {
                        m_curRe = SingleInstance<Helpers>.instance.GetLanguageString(950004) + "+" + def.m_dow_atk_min + "-" + def.m_dow_atk_max;
                        if (nextDef != null)
                            m_nextRe = SingleInstance<Helpers>.instance.GetLanguageString(950004) + "+" + nextDef.m_dow_atk_min + "-" + nextDef.m_dow_atk_max;
                        else
                            m_nextRe = string.Empty;
                    }
                    break;
                }
            case 3:
                {
                    m_curRe = SingleInstance<Helpers>.instance.GetLanguageString(950007) + "+" + def.m_phy_def;
                    if (nextDef != null)
                        m_nextRe = SingleInstance<Helpers>.instance.GetLanguageString(950007) + "+" + nextDef.m_phy_def;
                    else
                        m_nextRe = string.Empty;
                    break;
                }
            case 4:
                {
                    m_curRe = SingleInstance<Helpers>.instance.GetLanguageString(950010) + "+" + def.m_magic_def;
                    if (nextDef != null)
                        m_nextRe = SingleInstance<Helpers>.instance.GetLanguageString(950010) + "+" + nextDef.m_magic_def;
                    else
                        m_nextRe = string.Empty;
                    break;
                }
            case 5:
                {
                    // m_exp is divided by 100.0 before display, so a stored 250 shows as
                    // label+2.5%.
                    m_curRe = SingleInstance<Helpers>.instance.GetLanguageString(950008) + "+" + ( def.m_exp / 100.0) + "%";
                    if (nextDef != null)
                        m_nextRe = SingleInstance<Helpers>.instance.GetLanguageString(950008) + "+" + (nextDef.m_exp / 100.0) + "%";
                    else
                        m_nextRe = string.Empty;
                    break;
                }
        }
    }
}

public class CollecBonusFace : MonoBehaviour
{
    [SerializeField]
    UILabel m_wuzi;
    [SerializeField]
    CollecBonusList m_list;

    [SerializeField]
    GameObject m_ruleTips;

    void Awake()
    {
        // The matching RemoveEvent in OnDestroy keeps the event manager from calling InitData on a
        // destroyed panel.
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Cuild_BookHome_Ref, InitData);
    }
    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Cuild_BookHome_Ref, InitData);
    }

    void InitData()
    {
        m_list.SetList(SingleInstance<GuildInfo>.instance.m_cjgInfos);
		m_wuzi.text = SingleInstance<GuildInfo>.instance.m_fund.ToString();
	
		// The text is wrapped in NGUI's [u] underline markup and uses id 930033, the same text
		// RuleBtnCallBack puts in the first label of m_ruleTips.
		transform.FindChild("tip").GetComponent<UILabel>().text = "[u]"+Helpers.Language(930033)+"[/u]";
    }

    public void BackBtnCallBack()
    {
        // Hiding first and then raising Guild_Ref_Info and LuckyTurntableLuckyShow lets other
        // listeners refresh after this panel closes.
        this.gameObject.SetActive(false);
		SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Ref_Info);
		SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.LuckyTurntableLuckyShow);
    }

	public void RuleBtnCallBack()
	{
		m_ruleTips.SetActive (true);
		m_ruleTips.transform.GetComponentInChildren<UILabel> ().text = Helpers.Language (930033);
		// The body text stores line breaks as the two characters /n, which Replace turns into real
		// newlines before display.
		m_ruleTips.transform.FindChild	("GameObject").GetComponentInChildren<UILabel> ().text = 
								Helpers.Language (930034).Replace ("/n", "\n");
	}
}
