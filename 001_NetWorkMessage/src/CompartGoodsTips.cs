/*
 * Fills an equipment tooltip panel from one EquipMent. ShowTips stores the item in m_CurrentItem,
 * SetShowData writes the header, stars, level, career, sell price, guild warehouse values and
 * expiry countdown, and then calls SetAttribute and SetStoneInfo, which read the same stored item.
 * When the item or its m_Item is null, SetShowData returns before touching any widget, but
 * ShowTips still activates the panel. Each fill step first hides or resets its reusable rows and
 * gem slots, then shows only what the current item needs, so values from a previously shown item
 * do not carry over. The scroll panel is moved back to a fixed start position at the end.
 */
using System.Collections.Generic;
using SingleInstance;
using UnityEngine;

/// <summary>
/// 存档装备界面装备tips显示
/// </summary>
public class CompartGoodsTips : MonoBehaviour
{
    [SerializeField]
    private UILabel m_name;

    [SerializeField]
    private GameObject m_bind;

    [SerializeField]
    private UISprite m_icon;

    [SerializeField]
    private UISprite m_qua;

    [SerializeField]
    private UILabel m_intensify;

    [SerializeField]
    private GameObject m_isEquip;

    [SerializeField]
    private GameObject m_luck;

    [SerializeField]
    private UILabel m_luckValue;

    [SerializeField]
    private UILabel m_curValue;

    [SerializeField]
    private UILabel m_durableValue;

    [SerializeField]
    private UILabel m_levelValue;

    /// <summary>
    /// Star sprites, filled or emptied by item quality in SetShowData.
    /// </summary>
    [SerializeField]
    private List<UISprite> m_starts;

    /// <summary>
    /// Base attribute rows; each needs a child named "value" holding the number label.
    /// </summary>
    [SerializeField]
    private List<GameObject> m_baseAttribute;

    [SerializeField]
    private List<GameObject> m_randAttribute;

    [SerializeField]
    private List<UISprite> m_gemBacks;

    [SerializeField]
    private List<UISprite> m_gems;

    [SerializeField]
    private List<UILabel> m_gemDescs;

    [SerializeField]
    private UIPanel m_scrollview;

    [SerializeField]
    private UILabel m_Type;

    [SerializeField]
    private UILabel m_Sell;

    [SerializeField]
    private UILabel m_CantSell;

    [SerializeField]
    private UISprite m_SellType;

    [SerializeField]
    private GameObject m_TimeDelety;

    [SerializeField]
    private UILabel m_timedeletylabel;

    [SerializeField]
    private UILabel m_startLabel;

    /// <summary>
    /// Two rows are used: index 0 for the current star tier and index 1 for the next one.
    /// </summary>
    [SerializeField]
    private List<UILabel> StartAttribute;

    /// <summary>
    /// 存储占名字栏位置
    /// </summary>
    [SerializeField]
    private GameObject Guild;

    /// <summary>
    /// 工会页详情
    /// </summary>
    [SerializeField]
    private UILabel GuildGongLabel;

    /// <summary>
    /// 工会专属详情
    /// </summary>
    [SerializeField]
    private UILabel GuildZiJinLabel;

    [SerializeField]
    private UIGrid grid;

    /// <summary>
    /// Local position that the scroll panel and its SpringPanel target are reset to on every show.
    /// </summary>
    private Vector3 ScrollViewPos = new Vector3(-210.0f, 4.0f, 0f);

    /// <summary>
    /// 当前装备信息。
    /// </summary>
    private EquipMent m_CurrentItem;

    /// <summary>
    /// Start this instance.
    /// </summary>
    private void Start()
    {
    }

    /// <summary>
    /// The item must be stored before SetShowData runs, because every fill method reads
    /// m_CurrentItem instead of taking a parameter.
    /// </summary>
    public void ShowTips(EquipMent item)
    {
        m_CurrentItem = item;

        SetShowData();

        gameObject.SetActive(true);
    }

    /// <summary>
    /// Sets the show data.
    /// </summary>
    private void SetShowData()
    {
        if (m_CurrentItem == null || m_CurrentItem.m_Item == null)
        {
            return;
        }

        // The countdown row is hidden by default and shown only when ExpireTime is positive; the
        // remaining time is clamped to zero, so an item already past its expiry shows zero rather
        // than a negative span.
        m_TimeDelety.SetActive(false);
        if (m_CurrentItem.m_Item.ExpireTime > 0)
        {
            m_TimeDelety.SetActive(true);
            var now = System.DateTime.Now;
            var i = m_CurrentItem.m_Item.ExpireTime - (int)TimeUtility.ToTimestamp(now);
            i = i <= 0 ? 0 : i;
            m_timedeletylabel.text = TimeUtility.TimeToChineseString(i);
        }

        // The strengthen level is a string: "0" shows nothing, and for example "5" shows "+5".
        if (m_CurrentItem.m_curStrongLv.Equals("0"))
        {
            m_intensify.text = string.Empty;
        }
        else
        {
            m_intensify.text = "+" + m_CurrentItem.m_curStrongLv;
        }
        // Asks the NGUI grid to lay out its children again on its next update, after rows may have
        // been shown or hidden.
        grid.repositionNow = true;
        SingleInstance<Helpers>.instance.GetStringByQuality(m_CurrentItem.m_Item.Name, m_CurrentItem.m_Item.Quality, m_name);

        m_icon.spriteName = m_CurrentItem.m_Item.Icon;

        m_qua.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(m_CurrentItem.m_Item.Quality);

        // Star i is filled when Quality - 1 > i, so Quality 3 fills stars 0 and 1, and Quality 1
        // or lower fills none.
        for (int i = 0; i < m_starts.Count; i++)
        {
            if (m_CurrentItem.m_Item.Quality - 1 > i)
            {
                m_starts[i].fillAmount = 1;
            }
            else
            {
                m_starts[i].fillAmount = 0f;
            }
        }

        // SetAttribute clears this label again for items whose Equipment value is 10.
        m_startLabel.text = string.Format(SingleInstance<Helpers>.instance.GetLanguageString(950159), m_CurrentItem.EquipQuality + 1, m_CurrentItem.EquipStart);
        m_qua.MakePixelPerfect();

        m_isEquip.SetActive(true);
        m_luck.SetActive(false);
        // The luck row appears only when LuckValue is positive and Equipment equals 1.
        if (m_CurrentItem.m_Item.LuckValue > 0 && m_CurrentItem.m_Item.Equipment == 1)
        {
            m_luck.SetActive(true);
            m_luckValue.text = "+" + m_CurrentItem.m_Item.LuckValue.ToString();
        }

        m_bind.SetActive(false);
        if (m_CurrentItem.m_Item.Bind.Equals(1))
        {
            m_bind.SetActive(true);
        }

        m_curValue.text = SingleInstance<Helpers>.instance.GetOccupationString(m_CurrentItem.m_Item.UseCareer);
        // Career text is grey when it matches the main character's career or is 0, and red
        // otherwise; a MainCharacter instance must exist at this point.
        if (m_CurrentItem.m_Item.UseCareer.Equals(MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_career) || m_CurrentItem.m_Item.UseCareer.Equals(0))
        {
            m_curValue.color = new Color(226.0f / 255.0f, 226.0f / 255.0f, 226.0f / 255.0f);
        }
        else
        {
            m_curValue.color = Color.red;
        }

        m_durableValue.text = m_CurrentItem.m_Item.GetFightValue().ToString();
        m_levelValue.text = m_CurrentItem.m_Item.EquipLevel.ToString();
        // The level turns red only when it is above the main character's level.
        if (m_CurrentItem.m_Item.EquipLevel <= MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_level)
        {
            m_levelValue.color = new Color(226.0f / 255.0f, 226.0f / 255.0f, 226.0f / 255.0f);
        }
        else
        {
            m_levelValue.color = Color.red;
        }

        // A SellValue of 0 hides the whole price group and shows the not-for-sale label instead.
        if (m_CurrentItem.m_Item.SellValue.Equals(0))
        {
            m_Sell.transform.parent.gameObject.SetActive(false);
            m_CantSell.gameObject.SetActive(true);
        }
        else
        {
            m_Sell.transform.parent.gameObject.SetActive(true);
            m_CantSell.gameObject.SetActive(false);
            m_Sell.text = m_CurrentItem.m_Item.SellValue.ToString();
            // The scale is set in both branches so that a reused tooltip does not keep the 0.8
            // scale from an earlier item with SellType 2.
            if (m_CurrentItem.m_Item.SellType == 2)
            {
                m_SellType.spriteName = "1icon_yuanbao";
                m_SellType.MakePixelPerfect();
                m_SellType.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
            else
            {
                m_SellType.spriteName = "1icon_jingbi";
                m_SellType.MakePixelPerfect();
                m_SellType.transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }

        //工会装备情况下tips
        var Data = SingleInstance<League_wareHouseDefManager>.instance.GetDataByID(m_CurrentItem.m_Item.ItemID);
        // Items found in the guild warehouse table show its m_get and m_recover values; all other
        // items hide that block.
        if (Data != null)
        {
            Guild.SetActive(true);
            GuildGongLabel.text = Data.m_get.ToString();
            GuildZiJinLabel.text = Data.m_recover.ToString();
        }
        else
        {
            Guild.SetActive(false);
        }

        SetAttribute();

        SetStoneInfo();

        // Clipping offset and SpringPanel target are reset along with the position, so an
        // unfinished spring does not pull the view back to an older scroll offset.
        m_scrollview.transform.localPosition = ScrollViewPos;
        m_scrollview.clipOffset = Vector2.zero;
        var springPanel = m_scrollview.GetComponent<SpringPanel>();
        if (springPanel != null)
        {
            springPanel.target = ScrollViewPos;
        }

        // Turning the panel object off and on runs its disable and enable handlers again after the
        // contents changed.
        m_scrollview.gameObject.SetActive(false);
        m_scrollview.gameObject.SetActive(true);
    }

    /// <summary>
    /// All rows are hidden first, so only the rows filled below are visible, and rows left over
    /// from a longer previous item disappear.
    /// </summary>
    private void SetAttribute()
    {
        m_baseAttribute.ForEach(x => { x.SetActive(false); });

        m_randAttribute.ForEach(x => { x.SetActive(false); });

        StartAttribute.ForEach(x => { x.gameObject.SetActive(false); });

        List<string> baseArray = new List<string>();
        List<string> baseStrongArray = new List<string>();
        List<string> randArray = new List<string>();

        // Each entry is a "name:value" string; strengthening bonuses come from the EquipMent and
        // line up by index with the base list.
        m_CurrentItem.m_Item.GetBaseAttribute(ref baseArray);
        m_CurrentItem.m_Item.GetRandAttribute(ref randArray);
        m_CurrentItem.GetBaseStrongAttribute(ref baseStrongArray);
        // Items with Equipment 10 keep every attribute row hidden and clear the star label.
        if (m_CurrentItem.m_Item.Equipment.Equals(10))
        {
            m_startLabel.text = string.Empty;
            return;
        }

        // Requires m_baseAttribute to have at least as many rows as baseArray has entries.
        for (int i = 0; i < baseArray.Count; i++)
        {
            var item = m_baseAttribute[i];

            var arrs = baseArray[i].Split(':');
            item.GetComponent<UILabel>().text = arrs[0] + ":";
            if (baseStrongArray.Count > i)
            {
                // The bonus at the same index is appended in colour markup, so "Attack:100" with
                // "Attack:20" gives the value "100 [5AB4FF]+(20)[-]".
                arrs[1] += string.Format(" [5AB4FF]+({0})[-]", baseStrongArray[i].Split(':')[1]);
            }

            item.transform.FindChild("value").GetComponent<UILabel>().text = arrs[1];

            item.SetActive(true);
        }

        for (int i = 0; i < randArray.Count; i++)
        {
            var item = m_randAttribute[i];

            var attributes = randArray[i].Split(':');
            // Random attribute names and values are both coloured as quality 1 text.
            item.GetComponent<UILabel>().text = SingleInstance<Helpers>.instance.GetStringByQuality(attributes[0] + ":", 1, null);
            item.transform.FindChild("value").GetComponent<UILabel>().text = SingleInstance<Helpers>.instance.GetStringByQuality(attributes[1], 1, null);
            item.SetActive(true);
        }

        List<string> StartAttributes1 = new List<string>();
        List<string> StartAttributes2 = new List<string>();

        StartAttribute.ForEach(x => { x.gameObject.SetActive(true); });
        m_CurrentItem.GetEquipStartAttribute(ref StartAttributes1, ref StartAttributes2);
        // Any exception in the star rows, such as a missing "value" child or fewer than two
        // StartAttribute entries, is logged and stops this part only.
        try
        {
            StartAttribute[0].text = string.Format(SingleInstance<Helpers>.instance.GetLanguageString(950177), m_CurrentItem.EquipQuality + 1, m_CurrentItem.EquipStart);
            // The next-tier row normally shows the star count plus one; at star 10 it moves up one
            // quality and restarts at star 1, for example EquipQuality 0 at star 10 formats (1,
            // 10) for the current row and (2, 1) for the next.
            if (m_CurrentItem.EquipStart != 10)
            {
                StartAttribute[1].text = string.Format(SingleInstance<Helpers>.instance.GetLanguageString(950177), m_CurrentItem.EquipQuality + 1, m_CurrentItem.EquipStart + 1);
            }
            else
            {
                StartAttribute[1].text = string.Format(SingleInstance<Helpers>.instance.GetLanguageString(950177), m_CurrentItem.EquipQuality + 1 + 1, 1);
            }

            if (StartAttributes1.Count <= 0)
            {
                StartAttribute[0].transform.FindChild("value").GetComponent<UILabel>().text = string.Empty;
            }
            else
            {
                // Only the first attribute is shown, with its colon replaced, so "Attack:15"
                // becomes "Attack+15".
                StartAttribute[0].transform.FindChild("value").GetComponent<UILabel>().text = StartAttributes1[0].Replace(':', '+');
            }

            if (StartAttributes2.Count <= 0)
            {
                StartAttribute[1].transform.FindChild("value").GetComponent<UILabel>().text = string.Empty;
                StartAttribute[1].transform.FindChild("value").GetComponent<UILabel>().text = string.Empty;

                // When there is no next-tier attribute and the star data has m_next_id 0, the next
                // row shows language string 902702 instead of staying blank.
                var data = SingleInstance<Equip_starDefManager>.instance.GetDataByID(m_CurrentItem.EquipStartID);
                if (data != null && data.m_next_id.Equals(0))
                {
                    StartAttribute[1].transform.FindChild("value").GetComponent<UILabel>().text = SingleInstance<Helpers>.instance.GetLanguageString(902702);
                }
            }
            else
            {
                StartAttribute[1].transform.FindChild("value").GetComponent<UILabel>().text = StartAttributes2[0].Replace(':', '+');
            }
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError(e.Message);
        }
    }

    /// <summary>
    /// Gem slots come from two sources: the hole count from the equipment table, and the socket
    /// list on the EquipMent.
    /// </summary>
    private void SetStoneInfo()
    {
        var stone_List = m_CurrentItem.GetStone_Item_Info;

        // Stays 0 when the item has no equipment table entry, so every gem slot is then hidden.
        int max_hole = 0;
        var equiped = SingleInstance.SingleInstance<EquipmentDefManager>.instance.GetDataByID(m_CurrentItem.m_Item.ItemID);
        if (equiped != null)
        {
            max_hole = equiped.m_max_hole;
        }

        for (int i = 0; i < m_gemBacks.Count; i++)
        {
            // Holes are shown only when the slot list can hold max_hole of them; each shown hole
            // starts as an empty NONE-type socket with red text.
            if (m_gemBacks.Count >= max_hole && i < max_hole)
            {
                m_gemBacks[i].gameObject.SetActive(true);
                m_gemBacks[i].spriteName = SingleInstance<Helpers>.instance.GetStoneBackNameByType(Item_Stone_Type.NONE);
                m_gems[i].spriteName = string.Empty;
                m_gemDescs[i].text = SingleInstance<Helpers>.instance.GetStoneAttributeByType(Item_Stone_Type.NONE);
                m_gemDescs[i].color = Color.red;
            }
            else
            {
                m_gemBacks[i].gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < stone_List.Count; i++)
        {
            var stone_info_ = stone_List[i];

            // hole_id is 1-based, so hole 1 fills slot 0; stones in holes above max_hole are
            // skipped.
            if (stone_info_.hole_id <= max_hole && max_hole <= m_gemBacks.Count)
            {
                m_gemBacks[stone_List[i].hole_id - 1].spriteName = SingleInstance<Helpers>.instance.GetStoneBackNameByType((Item_Stone_Type)stone_List[i].type);
                // A non-zero stone id shows the gem's icon and description in green; otherwise the
                // hole keeps its type background with grey text describing that type.
                if (stone_info_.strone_data_id != 0)
                {
                    m_gems[stone_List[i].hole_id - 1].spriteName = stone_List[i].icon;
                    m_gemDescs[stone_List[i].hole_id - 1].text = stone_List[i].desc;
                    m_gemDescs[stone_List[i].hole_id - 1].color = new Color(9.0f / 255.0f, 225.0f / 255.0f, 39.0f / 255.0f);
                }
                else
                {
                    m_gems[stone_List[i].hole_id - 1].spriteName = string.Empty;
                    m_gemDescs[stone_List[i].hole_id - 1].text = SingleInstance<Helpers>.instance.GetStoneAttributeByType((Item_Stone_Type)stone_List[i].type);
                    m_gemDescs[stone_List[i].hole_id - 1].color = new Color(226.0f / 255.0f, 226.0f / 255.0f, 226.0f / 255.0f);
                }
            }
        }
    }
}
