/*
 * Detail and purchase panel for the mall item chosen from the list. Ref(MallData) handles the
 * item-selection event and fills the labels. It sets m_maxCount to the item's remaining daily
 * allowance capped at 99, or to 99 for other item types, and resets the quantity to 1. The Max
 * button, the plus and minus buttons and typed input (OnChange and Submit) all change m_count
 * within those bounds. ShowNumber then redraws the total, in red when the matching currency
 * balance is too low. Buy checks the balance again and sends a c2gs_shop_buy message with the item
 * id and quantity. The Mall_Ref event redraws the panel from the stored m_data.
 */
using CommonEnum;
using UnityEngine;
using SingleInstance;

public class UIMallInfo : MonoBehaviour
{
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_info;
    [SerializeField]
    private UILabel m_nameR;
    [SerializeField]
    private UILabel m_level;
    [SerializeField]
    private UILabel m_num;
    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private UISprite m_qua;
    [SerializeField]
    private UIButton m_maxBtn;
    [SerializeField]
    private UILabel m_price;
    [SerializeField]
    private UILabel m_countLabel;
    [SerializeField]
    private UILabel m_total;
    [SerializeField]
    private UISprite m_priceTypeSprite;
    [SerializeField]
    private UISprite m_TypeSprite;
    [SerializeField]
    private UISprite m_priceTypeOne;
    [SerializeField]
    private UISprite m_priceTypeAll;
    [SerializeField]
    private UIInput m_input;
    [SerializeField]
    private UIButton m_add;
    [SerializeField]
    private UIButton m_sub;
    [SerializeField]
    private UIButton m_buy;
    [SerializeField]
    private GameObject m_buyPanel;
    /// <summary>
    /// Quantity to buy. It stays between 1 and m_maxCount, except for a sold-out daily item, where
    /// it is 0.
    /// </summary>
    private int m_count;
    private int m_minCount;
    private int m_maxCount;
    private MallData m_data;

    void Awake()
    {
        SingleInstance<UIEventManager>.instance.AddEvent<MallData>(UIEventEnum.Mall_ItemSelete, Ref);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Mall_Ref,Ref);
        UIEventListener.Get(m_maxBtn.gameObject).onClick = MaxBtnCallBack;
        m_count = 1;
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<MallData>(UIEventEnum.Mall_ItemSelete, Ref);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Mall_Ref, Ref);
    }

    /// <summary>
    /// Redraws the panel for the stored item, for example after a purchase raises Mall_Ref.
    /// </summary>
    private void Ref()
    {
        Ref(m_data);
    }

    public void Ref(MallData data)
    {
        // A null item clears every text field and m_data, and returns before any count or button
        // state is touched.
        if (data == null)
        {
            m_data = null;
            m_name.text = string.Empty;
            m_info.text = string.Empty;
            m_price.text = string.Empty;
            m_total.text = string.Empty;
            m_countLabel.text = string.Empty;
            m_nameR.text = string.Empty;
            m_level.text = string.Empty;
            m_num.text=string.Empty;
            m_input.value = string.Empty;
            return;
        }

        m_data = data;
        m_count = 1;
        m_name.text = Helpers.Language(data.m_def.m_item_name);
        SingleInstance<Helpers>.instance.GetStringByQuality(Helpers.Language(data.m_def.m_item_name), data.m_def.m_quality, m_nameR);
        string des = Helpers.Language(data.m_def.m_descriptionID).Replace("/n", "\n");
        m_info.text = des;

        m_level.text = data.m_def.m_uselevel.ToString();
        m_price.text = data.m_sellPrice.ToString();
        m_qua.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(data.m_def.m_quality);
        m_icon.spriteName = data.m_def.m_bagicon;
        // Daily items are limited by m_limit minus the entry in m_boughtCount at index m_order -
        // 1. Example: limit 5 with 2 bought shows 3 and sets m_maxCount to 3; a remaining count
        // above 99 is capped at 99.
        if (data.m_mallType == (int)CommonEnum.MallItemType.DayType)
        {
            m_num.gameObject.SetActive(true);
            m_num.text = (data.m_limit - SingleInstance<MallManager>.instance.m_boughtCount[data.m_order - 1]).ToString();
            m_maxCount = data.m_limit - SingleInstance<MallManager>.instance.m_boughtCount[m_data.m_order - 1];
            m_maxCount = System.Math.Min(m_maxCount, 99);
        }
        else
        {
            m_num.gameObject.SetActive(false);
            m_maxCount = 99;
        }

        m_countLabel.text = m_count.ToString();

        // Only bound-gold prices show the extra m_priceTypeSprite and m_TypeSprite. Jade uses its
        // own currency icon, and every other price type uses the same icon as bound gold.
        if (data.m_priceType == (int)CommonEnum.PriceType.BindGold)
        {
            m_priceTypeOne.spriteName = "1icon_yuanbao";
            m_priceTypeAll.spriteName = "1icon_yuanbao";
            m_priceTypeSprite.gameObject.SetActive(true);
            m_TypeSprite.gameObject.SetActive(true);
        }
        else if (data.m_priceType == (int)CommonEnum.PriceType.Jade)
        {
            m_priceTypeOne.spriteName = "1icon_lingyu";
            m_priceTypeAll.spriteName = "1icon_lingyu";
            m_priceTypeSprite.gameObject.SetActive(false);
            m_TypeSprite.gameObject.SetActive(false);
        }
        else
        {
            m_priceTypeOne.spriteName = "1icon_yuanbao";
            m_priceTypeAll.spriteName = "1icon_yuanbao";
            m_priceTypeSprite.gameObject.SetActive(false);
            m_TypeSprite.gameObject.SetActive(false);
        }
        // m_maxCount can only be 0 for a daily item with no purchases left, so that is the one
        // case where the buy button is disabled and the quantity forced to 0.
        if (m_maxCount == 0)
            BuyButton(false);
        else BuyButton(true);
        if (m_data.m_mallType == (int)CommonEnum.MallItemType.DayType&&m_maxCount == 0)
            m_count = 0;
        ShowNumber();
        m_input.value = string.Empty;
    }

    /// <summary>
    /// Sets the quantity to as many units as the balance can pay for, using integer division, then
    /// caps it at m_maxCount. Example: 1000 gold at price 300 gives 3. A balance below the price
    /// gives 0, which Buy then rejects.
    /// </summary>
    private void MaxBtnCallBack(GameObject go)
    {
        if (m_data.m_priceType == (int)CommonEnum.PriceType.Gold)
        {
            m_count = SingleInstance<GameGlobalData>.instance.playerData.m_gold/m_data.m_sellPrice;
            if (m_count > m_maxCount)
                m_count = m_maxCount;
        }
        else if (m_data.m_priceType == (int)CommonEnum.PriceType.Jade)
        {
            m_count = SingleInstance<GameGlobalData>.instance.playerData.m_coin / m_data.m_sellPrice;
            if (m_count > m_maxCount)
                m_count = m_maxCount;
        }
        else {
            m_count = SingleInstance<GameGlobalData>.instance.playerData.m_bindGold / m_data.m_sellPrice;
            if (m_count > m_maxCount)
                m_count = m_maxCount;
        }
                ShowNumber();
    }

    public void AddCount()
    {
        // Step up one and cap at m_maxCount.
        m_count++;
        m_count = m_count <= m_maxCount ? m_count : m_maxCount;
        ShowNumber();
    }

    public void SubCount()
    {
        // Never goes below 1, except for a sold-out daily item, where the quantity is forced to 0.
        m_count--;
        m_count = m_count >= 1 ? m_count : 1;
        if (m_data.m_mallType == (int)CommonEnum.MallItemType.DayType && m_maxCount == 0)
            m_count = 0;
        ShowNumber();
    }

    /// <summary>
    /// Parses m_countLabel's text, not m_input, and returns with nothing changed if the text is not
    /// a number. The value is clamped to [1, m_maxCount]; for example, 150 with a maximum of 99
    /// becomes 99, and 0 becomes 1. The clamped value is then written back to the input.
    /// </summary>
    public void OnChange()
    {
        int i = 0;
        if (!int.TryParse(m_countLabel.text, out i))
            return;
        m_count = i <= m_maxCount ? i : m_maxCount;
        m_count = m_count >= 1 ? m_count : 1;
        if (m_data.m_mallType == (int)CommonEnum.MallItemType.DayType && m_maxCount == 0)
            m_count = 0;
        m_input.value = m_count.ToString();
        ShowNumber();
    }

    /// <summary>
    /// Applies the same parse and clamp as OnChange, for the input's submit action.
    /// </summary>
    public void Submit()
    {
        int i = 0;
        if (!int.TryParse(m_countLabel.text, out i))
            return;
        m_count = i <= m_maxCount ? i : m_maxCount;
        m_count = m_count >= 1 ? m_count : 1;
        if(m_data.m_mallType == (int)CommonEnum.MallItemType.DayType && m_maxCount == 0)
            m_count = 0;
        m_input.value = m_count.ToString();
        ShowNumber();
    }

    public void Buy()
    {
        // A quantity of 0 (a sold-out daily item, or a Max result the balance can't pay for) sends
        // nothing.
        if (m_count == 0)
            return;
        int total = m_count*m_data.m_sellPrice;

        // Currency mapping used throughout this class: Gold checks m_gold, Jade checks m_coin, and
        // every other price type checks m_bindGold. Each one shows its own shortage message.
        if (m_data.m_priceType == (int)CommonEnum.PriceType.Gold)
        {
            if (total > SingleInstance<GameGlobalData>.instance.playerData.m_gold)
            {
                UIHelper.ShowNoGold();
                return;
            }
        }else if (m_data.m_priceType == (int)CommonEnum.PriceType.Jade)
        {
            if (total > SingleInstance<GameGlobalData>.instance.playerData.m_coin)
            {
                UIHelper.ShowNoLingYu();
                return;
            }
        }else
        {
            if (total > SingleInstance<GameGlobalData>.instance.playerData.m_bindGold)
            {
                UIHelper.ShowNoPoint();
                return;
            }
        }
        // The balances are not changed here; the request only carries the shop id and the
        // quantity.
        ProtoNetWorkMessage.c2gs_shop_buy buyMessage = new ProtoNetWorkMessage.c2gs_shop_buy();
        buyMessage.shop_id = m_data.m_id;
        buyMessage.num = m_count;
        SingleInstance<MapServer>.instance.Send(buyMessage, ProtoNetWorkMessage.GameCode.cmd_c2gs_shop_buy);
        m_buyPanel.SetActive(false);
    }

    private void ShowNumber()
    {
        m_countLabel.text = m_count.ToString();
        // Total is quantity times unit price. When the matching balance is below it, NGUI colour
        // markup [FF0000]...[-] draws it in red.
        int total = m_count * m_data.m_sellPrice;
        if (m_data.m_priceType == (int)CommonEnum.PriceType.Gold)
        {
            if (SingleInstance<GameGlobalData>.instance.playerData.m_gold >= total)
                m_total.text = total.ToString();
            else m_total.text = "[FF0000]" + total + "[-]";
        }
        else if (m_data.m_priceType == (int)CommonEnum.PriceType.Jade)
        {
            if (SingleInstance<GameGlobalData>.instance.playerData.m_coin >= total)
                m_total.text = total.ToString();
            else m_total.text = "[FF0000]" + total + "[-]";
        }else{
            if (SingleInstance<GameGlobalData>.instance.playerData.m_bindGold >= total)
                m_total.text = total.ToString();
            else m_total.text = "[FF0000]" + total + "[-]";
        }
    }

    /// <summary>
    /// Sets both the enabled flag and the visual state at once, so the button looks disabled
    /// whenever it cannot be clicked.
    /// </summary>
    private void BuyButton(bool b)
    {
        if (b)
        {
            m_buy.enabled = true;
            m_buy.SetState(UIButtonColor.State.Normal, true);
        }
        else
        {
            m_buy.enabled = false;
            m_buy.SetState(UIButtonColor.State.Disabled, false);
        }
    }

    public void CloseCallBack()
    {
        m_buyPanel.SetActive(false);
    }
}
