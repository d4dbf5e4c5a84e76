/*
 * Drives the mall window's tab bar, money labels, tips popup and scroll arrows through
 * UIEventManager events that are registered in Awake and removed in OnDestroy. Open shows only the
 * tab buttons whose MallManager item list is non-empty, then clicks the requested tab or, failing
 * that, the first non-empty tab in the fallback order. Ref handles the tab-selection event with a
 * MallType value: it shows either the day node or the gold node plus m_other, and records the item
 * count and the scroll limit. FixedUpdate reads those two fields every physics step to toggle the
 * up and down arrows.
 */
using UnityEngine;
using SingleInstance;

public class UIMallControl : MonoBehaviour 
{
    /// <summary>
    /// Scroll position of the list at its top; the up arrow is hidden at or below this y.
    /// </summary>
    private const int MinPosY = 317;
    /// <summary>
    /// Row height used to turn a row count into a scroll distance in Ref.
    /// </summary>
    private const int ItemHeight = 188;
    /// <summary>
    /// Items per row; Ref divides the item count by this to get the number of rows.
    /// </summary>
    private const int RowCount = 3;
    /// <summary>
    /// Arrows are only used when more than this many items are listed; otherwise both stay hidden.
    /// </summary>
    private const int ShowMaxArrow = 9;

    [SerializeField]
    private DayNode m_day;
    [SerializeField]
    private UIGoldNode m_gold;
    [SerializeField]
    private GameObject m_other;
    [SerializeField]
    private DayButton m_dayButton;
    [SerializeField]
    private GoldButton m_goldButton;
    [SerializeField]
    private PointButton m_pointButton;
    [SerializeField]
    private DrugButton m_drugButton;
    [SerializeField]
    private GemsButton m_gemsButton;
    [SerializeField]
    private JadeButton m_jadeButton;
    [SerializeField]
    private UIMallInfo m_info;
    [SerializeField]
    private UILabel m_goldNum;
    [SerializeField]
    private UILabel m_bindGoldNum;
    [SerializeField]
    private UILabel m_goldNumD;
    [SerializeField]
    private UILabel m_bindGoldNumD;
    [SerializeField]
    private GameObject m_buyPanel;
    [SerializeField]
    private GameObject m_tips;
    [SerializeField]
    private UILabel m_tipBtn;
    [SerializeField]
    private UIGrid m_grid;
    [SerializeField]
    private GameObject m_upArrow;
    [SerializeField]
    private GameObject m_downArrow;
    [SerializeField]
    private Transform m_listTrans;
    /// <summary>
    /// Scroll y at which the list counts as being at its bottom, set by Ref from the item count.
    /// </summary>
    [SerializeField]
    private int m_maxPosY;
    /// <summary>
    /// Item count of the current tab, set by Ref and read by FixedUpdate.
    /// </summary>
    [SerializeField]
    private int m_nowItemCount;

	void Awake()
	{
        SingleInstance<UIEventManager>.instance.AddEvent<MallType>(UIEventEnum.Mall_Open, Open);
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.Mall_SeleteButtonClick, Ref);
        SingleInstance<UIEventManager>.instance.AddEvent<PlayerData>(UIEventEnum.MainPlayerMoneyChange, InitData);
        UIEventListener.Get(m_tips).onClick=OpenTips;
        // Fills the money labels once with the current values, so they are right before the first
        // money-change event arrives.
        InitData(SingleInstance<GameGlobalData>.instance.playerData);
        m_tips.SetActive(false);
        // The [u]...[/u] NGUI markup underlines the localized tip-button text.
        m_tipBtn.text="[u]"+Helpers.Language(930042)+"[/u]";
	}

    /// <summary>
    /// The labels are filled from UIHelper rather than from the passed data, and the plain and
    /// D-suffixed labels get the same gold and bound-gold strings.
    /// </summary>
    private void InitData(PlayerData data)
    {
        m_goldNum.text = UIHelper.GetGold(false);
        m_bindGoldNum.text = UIHelper.GetBindGold(false);
        m_goldNumD.text = UIHelper.GetGold(false);
        m_bindGoldNumD.text = UIHelper.GetBindGold(false);
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<MallType>(UIEventEnum.Mall_Open, Open);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.Mall_SeleteButtonClick, Ref);
        SingleInstance<UIEventManager>.instance.RemoveEvent<PlayerData>(UIEventEnum.MainPlayerMoneyChange, InitData);
    }

    void FixedUpdate()
    {
        // Example with 12 items, so m_maxPosY is 564: at y 317 only the down arrow shows, at y 400
        // both show, and at y 564 only the up arrow shows.
        if (m_nowItemCount > ShowMaxArrow)
        {
            Vector3 pos=m_listTrans.localPosition;
            if (pos.y <= MinPosY)
            {
                if (m_upArrow.activeSelf)
                {
                    m_upArrow.SetActive(false);
                }
            }
            else
            {
                if (!m_upArrow.activeSelf)
                {
                    m_upArrow.SetActive(true);
                }
            }

            if (m_listTrans.localPosition.y >= m_maxPosY)
            {
                if (m_downArrow.activeSelf)
                {
                    m_downArrow.SetActive(false);
                }
            }
            else
            {
                if (!m_downArrow.activeSelf)
                {
                    m_downArrow.SetActive(true);
                }
            }
        }
        else
        {
            if (m_upArrow.activeSelf)
            {
                m_upArrow.SetActive(false);
            }

            if (m_downArrow.activeSelf)
            {
                m_downArrow.SetActive(false);
            }
        }   
    }

    /// <summary>
    /// The incoming type is tried first; defaultType is only used when that attempt does not open a
    /// tab.
    /// </summary>
    private void Open(MallType type)
    {
        MallType defaultType = MallType.Day;

        var item = SingleInstance<MallManager>.instance.GetMallItem((int) MallType.Day);
        m_dayButton.gameObject.SetActive(item != null && item.Count > 0);
        // Builds the fallback chain Day, Gold, Gems, Drug, Point: each step moves on only when the
        // current candidate's list is null or empty. Example: Day empty and Gold with items gives
        // Gold; Day and Gold both empty with Gems present gives Gems.
        defaultType = (item == null || item.Count <= 0) ? MallType.Gold : MallType.Day;

        item = SingleInstance<MallManager>.instance.GetMallItem((int) MallType.Gold);
        m_goldButton.gameObject.SetActive(item != null && item.Count > 0);
        if(defaultType == MallType.Gold)
        {
            defaultType = (item == null || item.Count <= 0) ? MallType.Gems : MallType.Gold;
        }

        item = SingleInstance<MallManager>.instance.GetMallItem((int) MallType.Gems);
        m_gemsButton.gameObject.SetActive(item != null && item.Count > 0);
        if (defaultType == MallType.Gems)
        {
            defaultType = (item == null || item.Count <= 0) ? MallType.Drug : MallType.Gems;
        }
        
        item = SingleInstance<MallManager>.instance.GetMallItem((int)MallType.Drug);
        m_drugButton.gameObject.SetActive(item != null && item.Count > 0);
        if(defaultType == MallType.Drug)
        {
            defaultType = (item == null || item.Count <= 0) ? MallType.Point : MallType.Drug;
        }

        item = SingleInstance<MallManager>.instance.GetMallItem((int)MallType.Jade);
        m_jadeButton.gameObject.SetActive(item != null && item.Count > 0);
        if (defaultType == MallType.Jade)
        {
            defaultType = (item == null || item.Count <= 0) ? MallType.Gems : MallType.Jade;
        }

        item = SingleInstance<MallManager>.instance.GetMallItem((int)MallType.Point);
        m_pointButton.gameObject.SetActive(item != null && item.Count > 0);
               
        // Tells the UIGrid to lay out the buttons again, because their visibility has just
        // changed.
        m_grid.repositionNow = true;
        bool openState = false;
        switch (type)
        {
            case MallType.Day:
                // Only the Day case checks that its button is visible; the other types are clicked
                // without that check.
                if(m_dayButton.gameObject.activeSelf)
                {
                    m_dayButton.Click();
                    openState = true;
                }
                break;
            case MallType.Gold:
                m_goldButton.Click();
                openState = true;
                break;
            case MallType.Drug:
                m_drugButton.Click();
                openState = true;
                break;
            case MallType.Gems:
                m_gemsButton.Click();
                openState = true;
                break;
            case MallType.Point:
                m_pointButton.Click();
                openState = true;
                break;
            case MallType.Jade:
                m_jadeButton.Click();
                openState = true;
                break;

        }
        
        if (!openState)
        {
            switch (defaultType)
            {
                case MallType.Day:
                    if (m_dayButton.gameObject.activeSelf)
                    {
                        m_dayButton.Click();
                        openState = true;
                    }
                    break;
                case MallType.Gold:
                    m_goldButton.Click();
                    openState = true;
                    break;
                case MallType.Drug:
                    m_drugButton.Click();
                    openState = true;
                    break;
                case MallType.Gems:
                    m_gemsButton.Click();
                    openState = true;
                    break;
                case MallType.Point:
                    m_pointButton.Click();
                    openState = true;
                    break;
                case MallType.Jade:
                    m_jadeButton.Click();
                    openState = true;
                    break;
            }
        }
        
        // A new open always starts with the buy panel hidden.
        m_buyPanel.SetActive(false);
    }

    /// <summary>
    /// i is a MallType value. Both branches reset m_nowItemCount and m_maxPosY, which FixedUpdate
    /// uses for the arrows.
    /// </summary>
    private void Ref(int i)
    {
        switch (i)
        {
            case (int)MallType.Day:
                m_day.gameObject.SetActive(true);
                m_gold.gameObject.SetActive(false);
                m_other.SetActive(false);
                var mallData = SingleInstance<MallManager>.instance.GetMallItem((int)MallType.Day).ToArray();
                m_day.SetMallData(mallData);
                m_nowItemCount = mallData.Length;
                // Uses integer division. For example, 10 day items gives (10/3 - 1) * 188 = 376.
                m_maxPosY = ((m_nowItemCount/RowCount)-1) * ItemHeight;
                break;
            case (int)MallType.Gold:
            case (int)MallType.Drug:
            case (int)MallType.Gems:
            case (int)MallType.Point:
                m_day.gameObject.SetActive(false);
                m_gold.gameObject.SetActive(true);
                m_other.SetActive(true);
                var data = SingleInstance<MallManager>.instance.GetMallItem(i);
                // A null or empty list is replaced with a new empty list, so SetList and the Count
                // read below always get a list.
                if (data==null || data.Count==0)
                {
                    data=new System.Collections.Generic.List<MallData>();
                    m_gold.SetList(data);
                }
                else
                {
                    m_gold.SetList(data);
                }
                m_nowItemCount = data.Count;
                m_maxPosY = ((m_nowItemCount/RowCount)-1) * ItemHeight;
                break;
            // Jade takes the same path as the gold-style tabs, drawing into m_gold.
            case (int)MallType.Jade:
                m_day.gameObject.SetActive(false);
                m_gold.gameObject.SetActive(true);
                m_other.SetActive(true);
                var jadeData = SingleInstance<MallManager>.instance.GetMallItem(i);
                if (jadeData == null || jadeData.Count == 0)
                {
                    jadeData = new System.Collections.Generic.List<MallData>();
                    m_gold.SetList(jadeData);
                }
                else
                {
                    m_gold.SetList(jadeData);
                }
                m_nowItemCount = jadeData.Count;
                m_maxPosY = ((m_nowItemCount / RowCount) - 1) * ItemHeight;
                break;
        }
    }    
    #region 元宝提示
    
    /// <summary>
    /// Shows the tip popup and fills the label under its child named "GameObject" with localized
    /// text. Each "/n" becomes a real line break.
    /// </summary>
    public void OpenTips(GameObject go)
    {
       m_tips .SetActive(true);
       UILabel lb=((m_tips .transform.FindChild("GameObject")) as Transform).GetComponentInChildren<UILabel>();
       lb.text = Helpers.Language(930041).Replace("/n","\n");
    }
    public void CloseTips()
    {
        m_tips.SetActive(false);
    }
    #endregion
    #region 界面操作

    public void Close()
    {
        // Clears the mall-open flag on MallManager before the UIMall panel is closed with its
        // scale animation.
        SingleInstance<MallManager>.instance.b_openMall = false;
        SingleInstance<UIManager>.instance.CloseUI<UIMall>(PanelShowStyle.CenterScaleBigNomal);
    }

    #endregion
}
