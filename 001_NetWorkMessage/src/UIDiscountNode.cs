/*
 * Displays one discounted shop entry and lets the player pick it for purchase. SetData copies a
 * DiscountDatas into the icon, quality frame, name, count, both price labels with their currency
 * icons, the discount text and the bought marker, and keeps it in m_data. The node listens for
 * DiscountBuy events for its whole lifetime and redraws only when the event carries the same m_id
 * as its stored entry. OnSelete reads m_data, so SetData must have run before it is called.
 */
using UnityEngine;
using SingleInstance;

public class UIDiscountNode : MonoBehaviour
{
    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private UISprite m_qua;
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_num;
    [SerializeField]
    private UILabel m_price;
    [SerializeField]
    private UILabel m_sellPrice;
    [SerializeField]
    private UILabel m_discount;
    [SerializeField]
    private GameObject m_bought;
    [SerializeField]
    private GameObject m_buyPanel;

    /// <summary>
    /// Entry last drawn; it is null until SetData runs, and is used for the id match in
    /// OnDiscountBuy and the state check in OnSelete.
    /// </summary>
    DiscountDatas m_data = null;
    // Use this for initialization
    void Start()
    {
        
        // Subscribed in Start and removed in OnDestroy, so a live node redraws when a
        // DiscountBuy is raised for its own entry.
        SingleInstance<UIEventManager>.instance.AddEvent<DiscountDatas>(UIEventEnum.DiscountBuy, OnDiscountBuy);
    }
    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<DiscountDatas>(UIEventEnum.DiscountBuy,OnDiscountBuy);
    }
    private void OnDiscountBuy(DiscountDatas data)
    {
        // Every live node receives each DiscountBuy; the null check skips nodes not yet filled,
        // and the id check keeps other nodes from taking this entry's data.
        if (m_data != null && data.m_id == m_data.m_id)
        {
            SetData(data);
        }
    }
    void Ref()
    {
        SetData(m_data);
    }
    /// <summary>
    /// Both the DiscountBuy handler and Ref come through here. Data is required: a null data throws
    /// on its first field access.
    /// </summary>
    public void SetData(DiscountDatas data)
    {
        m_data = data;
        m_icon.spriteName = data.m_def.m_bagicon;
        m_qua.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(data.m_def.m_quality);
        m_name.text = Helpers.Language(data.m_def.m_item_name);
        m_num.text = data.m_num.ToString();
        // Pay types 1 and 3 share one currency sprite, and 2 and 4 share the other; 3 and 4 also
        // show the paybind child. Any other value leaves both icons as the previous call set them.
        switch (data.m_payType)
        {
            case 1:
                m_price.transform.FindChild("paybind").gameObject.SetActive(false);
                m_price.transform.FindChild("paytype").gameObject.GetComponent<UISprite>().spriteName = "1icon_jinbi";
                m_sellPrice.transform.FindChild("paybind").gameObject.SetActive(false);
                m_sellPrice.transform.FindChild("paytype").gameObject.GetComponent<UISprite>().spriteName = "1icon_jinbi";
                break;
            case 2:
                m_price.transform.FindChild("paybind").gameObject.SetActive(false);
                m_price.transform.FindChild("paytype").gameObject.GetComponent<UISprite>().spriteName = "1icon_yuanbao";
                m_sellPrice.transform.FindChild("paybind").gameObject.SetActive(false);
                m_sellPrice.transform.FindChild("paytype").gameObject.GetComponent<UISprite>().spriteName = "1icon_yuanbao";
                break;
            case 3:
                m_price.transform.FindChild("paybind").gameObject.SetActive(true);
                m_price.transform.FindChild("paytype").gameObject.GetComponent<UISprite>().spriteName = "1icon_jinbi";
                m_sellPrice.transform.FindChild("paybind").gameObject.SetActive(true);
                m_sellPrice.transform.FindChild("paytype").gameObject.GetComponent<UISprite>().spriteName = "1icon_jinbi";
                break;
            case 4:
                m_price.transform.FindChild("paybind").gameObject.SetActive(true);
                m_price.transform.FindChild("paytype").gameObject.GetComponent<UISprite>().spriteName = "1icon_yuanbao";
                m_sellPrice.transform.FindChild("paybind").gameObject.SetActive(true);
                m_sellPrice.transform.FindChild("paytype").gameObject.GetComponent<UISprite>().spriteName = "1icon_yuanbao";
                break;
        }
        m_price.text = data.m_price.ToString();
        m_sellPrice.text = data.m_sellPrice.ToString();
        string discount;
        discount = SingleInstance<LanguageManager>.instance.GetValueById(70365);
        // The format argument is 100 - m_discount * 10; for example, m_discount 8 gives 20 and
        // m_discount 10 gives 0.
        m_discount.text = string.Format(discount, 100 - data.m_discount * 10);
        // State 1 marks the entry as bought; any other value hides the marker.
        if (data.m_state == 1)
        {
            m_bought.SetActive(true);
        }
        else
        {
            m_bought.SetActive(false);
        }
        
    }
    public void OnSelete()
    {
        // A bought entry opens no buy panel and raises NewMessage with the text for id 950087
        // instead; otherwise the panel is shown and DiscountSelecte carries this entry to its
        // listeners.
        if (m_data.m_state != 1)
        {
            m_buyPanel.SetActive(true);
            SingleInstance<UIEventManager>.instance.OnEvent<DiscountDatas>(UIEventEnum.DiscountSelecte, m_data);
        }
        else
        {
            SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(950087));
        }
        
    }
    
}
