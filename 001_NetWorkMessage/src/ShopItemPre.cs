/*
 * A list entry for the shop UI that fills its labels and sprites either from a shop offer (buy
 * price and currency) or from an owned item (sell price, count and bind lock), keeps the shown
 * item in m_Item, and on click raises ShopItemCallBack with itself as payload so a listener can
 * read m_Item or Toggle.
 */
using UnityEngine;
using SingleInstance;


public class ShopItemPre: MonoBehaviour
{
    /// <summary>
    /// Set by both SetData overloads; click listeners read it from the sender.
    /// </summary>
    public Item m_Item;
    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private UISprite m_quality;
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_level;
    [SerializeField]
    private UILabel m_currencyValue;
    [SerializeField]
    private UILabel m_numValue;
    [SerializeField]
    private UILabel m_strenLv;
    [SerializeField]
    private GameObject m_lock;
    [SerializeField]
    private UISprite m_GoldType;
    [SerializeField]
    private UIToggle m_Toggle;
    [SerializeField]
    private GameObject m_LockGold;
    public bool Toggle
    {
        get
        {
            return m_Toggle.value;
        }
        set
        {
            m_Toggle.value = value;
        }
    }

    void Start()
    {
        UIEventListener.Get(this.gameObject).onClick = ItemCallBack;
        // Nothing in this class shows the strengthen-level label again.
        m_strenLv.gameObject.SetActive(false);
    }

    public void SetData(ShopItemData data)
    {
        // Shop offers show no count, so a reused entry's old count is cleared.
        m_numValue.text = string.Empty;
        // The helper is handed m_name to fill, and the next line appends the career with +=, so
        // this call must come first.
        SingleInstance<Helpers>.instance.GetStringByQuality(data.m_Item.Name, data.m_Item.Quality,m_name);
        m_name.text += "(" + SingleInstance<Helpers>.instance.GetOccupationString(data.m_Item.UseCareer) + ")";
        m_level.text = data.m_Item.EquipLevel.ToString();
        // Types 1 and 3 share one currency sprite, 2 and 4 the other, and 4 also shows the gold
        // lock; any other type leaves sprite and lock as they were last set.
        if(data.m_Item.BuyType == 1 || data.m_Item.BuyType == 3)
        {
            m_GoldType.spriteName = "1icon_jingbi";
            m_LockGold.SetActive(false);
        }
        else if (data.m_Item.BuyType == 2)
        {
            m_GoldType.spriteName = "1icon_yuanbao";
            m_LockGold.SetActive(false);
        }
        else if (data.m_Item.BuyType == 4)
        {
            m_GoldType.spriteName = "1icon_yuanbao";
            m_LockGold.SetActive(true);
        }
        m_GoldType.MakePixelPerfect();
        // MakePixelPerfect resets the sprite to its native size, so the 0.8 scale must follow it.
        m_GoldType.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        m_currencyValue.text = data.m_Item.BuyValue.ToString();
        m_icon.spriteName = data.m_Item.Icon;
        m_quality.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(data.m_Item.Quality);
        m_Item = data.m_Item;
        // Shop offers never show the bind lock.
        m_lock.SetActive(false);
    }

    /// <summary>
    /// Same layout for an owned item, but it reads SellType and SellValue, shows the count, and
    /// shows the lock when Bind is nonzero.
    /// </summary>
    public void SetData(Item data)
    {
        SingleInstance<Helpers>.instance.GetStringByQuality(data.Name, data.Quality,m_name);
        m_numValue.text = data.number.ToString();
        m_name.text += "(" + SingleInstance<Helpers>.instance.GetOccupationString(data.UseCareer) + ")";
        m_level.text = data.EquipLevel.ToString();
        if(data.SellType == 1 || data.SellType == 3)
        {
            m_GoldType.spriteName = "1icon_jingbi";
            m_LockGold.SetActive(false);
        }
        else if (data.SellType == 2)
        {
            m_GoldType.spriteName = "1icon_yuanbao";
            m_LockGold.SetActive(false);
        }
        else if (data.SellType == 4)
        {
            m_GoldType.spriteName = "1icon_yuanbao";
            m_LockGold.SetActive(true);
        }
        m_GoldType.MakePixelPerfect();
        m_GoldType.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        m_currencyValue.text = data.SellValue.ToString();
        m_icon.spriteName = data.Icon;
        m_quality.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(data.Quality);
        m_icon.MakePixelPerfect();
        m_Item = data;
        m_lock.SetActive(data.Bind != 0 ? true : false);
    }

    public void SetToggle(bool b)
    {
        // Only hides the toggle; the Toggle property still reads and writes its value.
        m_Toggle.gameObject.SetActive(b);
    }

    void ItemCallBack(GameObject sender)
    {
        SingleInstance<UIEventManager>.instance.OnEvent<ShopItemPre>(UIEventEnum.ShopItemCallBack, this);
    }
}
