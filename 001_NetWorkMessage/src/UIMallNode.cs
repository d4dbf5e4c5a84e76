/*
 * One cell of the mall item list. SetMallData draws the item's icon, quality frame and name. Daily
 * items also show the original and sale price, the remaining allowance, a discount badge and a
 * sold-out mark; other types show only the single-price view. The Mall_Ref event redraws the cell
 * from the stored m_data. OnSelete opens the buy panel, raises Mall_ItemSelete with this item for
 * UIMallInfo.Ref, and moves the highlight to this cell. The static m_seleteNode, shared by every
 * cell, remembers which cell was highlighted last.
 */
using CommonEnum;
using UnityEngine;
using SingleInstance;

public class UIMallNode : MonoBehaviour
{
    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private UISprite m_qua;
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UISprite m_priceTypeIconDay;
    [SerializeField]
    private UISprite m_priceTypeIconGold;
    [SerializeField]
    private UISprite m_sellOver;
    [SerializeField]
    private UISprite m_off;
    [SerializeField]
    private UILabel m_offText;
    [SerializeField]
    private GameObject m_dayMode;
    [SerializeField]
    private GameObject m_goldMode;
    [SerializeField]
    private UILabel m_dayModeLimit;
    [SerializeField]
    private UILabel m_dayModePrice;
    [SerializeField]
    private UILabel m_goldModePrice;
    [SerializeField]
    private UISprite m_dayPriceType;
    [SerializeField]
    private UISprite m_goldPriceType;
    [SerializeField]
    private UISprite m_selete;
    [SerializeField]
    private GameObject m_buyPanel;
    private MallData m_data;
    /// <summary>
    /// Shared by all instances, so selecting one cell can clear the highlight on the one selected
    /// before it.
    /// </summary>
    private static UIMallNode m_seleteNode=null;

    void Awake()
    {
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Mall_Ref, Ref);
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Mall_Ref, Ref);
    }

    private void Ref()
    {
        SetMallData(m_data);
    }

    public void SetMallData(MallData data)
    {
        m_data = data;
        m_icon.spriteName = data.m_def.m_bagicon;
        m_qua.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(data.m_def.m_quality);
        SingleInstance<Helpers>.instance.GetStringByQuality(Helpers.Language(data.m_def.m_item_name), data.m_def.m_quality, m_name);
        // Once any cell has been selected, each redraw hides this cell's highlight.
        if(m_seleteNode!=null)
            m_selete.gameObject.SetActive(false);
        switch ((MallItemType)data.m_mallType)
        {
            case MallItemType.DayType:
                m_goldMode.SetActive(true);
                m_dayMode.SetActive(true);
                m_dayModePrice.text = data.m_price.ToString();
                m_goldModePrice.text = data.m_sellPrice.ToString();
                // Remaining daily allowance, read from MallManager.m_boughtCount at index m_order
                // - 1, the same index UIMallInfo uses.
                m_dayModeLimit.text = (data.m_limit - SingleInstance<MallManager>.instance.m_boughtCount[data.m_order - 1]).ToString();

                SetPriceIcon(m_priceTypeIconDay, m_dayPriceType, data.m_priceType);
                SetPriceIcon(m_priceTypeIconGold, m_goldPriceType, data.m_priceType);

                if (m_off != null)
                {
                    // The badge shows the sale price as tenths of the original price. Example:
                    // price 100 and sale price 80 pass 8 into localized format 70365. With no
                    // discount, the badge and the original-price label are both hidden.
                    if (data.m_price != data.m_sellPrice)
                    {
                        m_off.gameObject.SetActive(true);
                        string discountValue = SingleInstance<LanguageManager>.instance.GetValueById(70365);
                        m_offText.text = string.Format(discountValue, data.m_sellPrice * 1.0f / data.m_price * 10f);
                    }
                    else
                    {
                        m_off.gameObject.SetActive(false);
                        m_dayModePrice.gameObject.SetActive(false);
                    }
                }

                if (m_sellOver != null)
                {
                    // An entry of 0 in m_mallTotals for this item shows the sold-out mark.
                    if (SingleInstance<MallManager>.instance.m_mallTotals[data.m_order - 1] == 0)
                        m_sellOver.gameObject.SetActive(true);
                    else
                        m_sellOver.gameObject.SetActive(false);
                }
                break;
            case MallItemType.GoldType:
            case MallItemType.PointType:
            case MallItemType.DrugType:
            case MallItemType.GemsType:
                m_goldMode.SetActive(true);
                m_dayMode.SetActive(false);
                m_goldModePrice.text = data.m_price.ToString();
                SetPriceIcon(m_priceTypeIconGold, m_goldPriceType, data.m_priceType);
                break;
            case CommonEnum.MallItemType.JadeType:
                m_goldMode.SetActive(true);
                m_dayMode.SetActive(false);
                m_goldModePrice.text = data.m_price.ToString();
                SetPriceIcon(m_priceTypeIconGold, m_goldPriceType, data.m_priceType);
                break;
        }
    }

    public void OnSelete()
    {
        m_buyPanel.SetActive(true);
        SingleInstance<UIEventManager>.instance.OnEvent<MallData>(UIEventEnum.Mall_ItemSelete, m_data);
        m_selete.gameObject.SetActive(true);
        if (m_seleteNode != null && m_seleteNode != this)
        {
            m_seleteNode.m_selete.gameObject.SetActive(false);
        }
        m_seleteNode = this;
    }
    
    /// <summary>
    /// bind is shown only for bound-gold prices. s gets the Jade icon for Jade prices and the same
    /// icon as bound gold otherwise.
    /// </summary>
    private void SetPriceIcon(UISprite bind, UISprite s, int type)
    {
        if (type == (int)CommonEnum.PriceType.BindGold)
        {
            bind.gameObject.SetActive(true);
            s.spriteName = "1icon_yuanbao";
        }
        else if (type == (int)CommonEnum.PriceType.Jade)
        {
            m_priceTypeIconGold.gameObject.SetActive(false);
            s.spriteName = "1icon_lingyu";
            bind.gameObject.SetActive(false);
        }
        else
        {
            s.spriteName = "1icon_yuanbao";
            bind.gameObject.SetActive(false);
        }
    }
}
