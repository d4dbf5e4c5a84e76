/*
 * Drives the right-hand shop panel across four tabs, stored in UIShopData.m_CurrentType: 1 buys
 * from the NPC, 2 recycles (decomposes) equipment, 3 sells bag items, and 4 hides the item panel.
 * Awake subscribes to UIEventManager events and button clicks. SetToggle switches tabs, clears the
 * selection and broadcasts ShopItemChange. ItemBeCallBack then lays out the detail panel for the
 * chosen item according to the current tab. The quantity lives in numPicker, and UpdateNumPicker
 * clamps it and mirrors it into UIShopData.m_CurrentNum and the total label before buy, decompose
 * or sell messages are sent through MapServer.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ProtoNetWorkMessage;

public class ShopRight : MonoBehaviour
{
    #region 
    #region UIs
    /// <summary>
    /// Tab toggles. SetToggle tells them apart by GameObject name, so each of the four needs a
    /// distinct name.
    /// </summary>
    [SerializeField]
    private UIToggle m_gBtn;
    [SerializeField]
    private UIToggle m_cBtn;
    [SerializeField]
    private UIToggle m_hBtn;
    [SerializeField]
    private UIToggle m_fBtn;
    /// <summary>
    /// Tab captions. SetToggle restyles them with TopTabSelect or TopTabUnSelect to match the
    /// active tab.
    /// </summary>
    [SerializeField]
    private UILabel m_gLab;
    [SerializeField]
    private UILabel m_cLab;
    [SerializeField]
    private UILabel m_fLab;
    [SerializeField]
    private UILabel m_hLab;

    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_occ;

    /// <summary>
    /// Unit-price caption and value. m_currencyValue shows the price of one item, while
    /// m_CurrencyValue further down shows the quantity total.
    /// </summary>
    [SerializeField]
    private UILabel m_currency;
    [SerializeField]
    private UILabel m_currencyValue;

    
    
    /// <summary>
    /// Label rows filled by index in SetAttribute. Each row needs a child named "value", and there
    /// must be at least as many rows as attributes an item can report.
    /// </summary>
    [SerializeField]
    private List<GameObject> m_Attributes;
    [SerializeField]
    private List<GameObject> m_RandAttributes;

    /// <summary>
    /// Gem section, shown for equipment on the recycle and sell tabs.
    /// </summary>
    [SerializeField]
    private GameObject m_gem;
    [SerializeField]
    private List<UISprite> m_gemBacks;
    [SerializeField]
    private List<UISprite> m_gems;
    [SerializeField]
    private List<UILabel> m_gemDescs;


    [SerializeField]
    private GameObject m_Bottom;

    [SerializeField]
    private UILabel m_GoldNum;
    /// <summary>
    /// Total price, written by UpdateNumPicker as numPicker times numValue.
    /// </summary>
    [SerializeField]
    private UILabel m_CurrencyValue;

    /// <summary>
    /// Text source that NumChangeValue parses into numPicker.
    /// </summary>
    [SerializeField]
    private UILabel m_numpicker;

    [SerializeField]
    private GameObject m_Add;
    [SerializeField]
    private GameObject m_Sub;

    [SerializeField]
    private GameObject m_OneKeyBtn;
    [SerializeField]
    private GameObject m_NormalBtn;

    [SerializeField]
    private GameObject m_BuyBtn;

    //属性 宝石数量，
    [SerializeField]
    private UILabel AttributeNum;
    [SerializeField]
    private UILabel GemNum;
    
    /// <summary>
    /// Receives the clamped quantity from UpdateNumPicker.
    /// </summary>
    [SerializeField]
    private UIInput NumInput;

    /// <summary>
    /// Detail panel for the selected item. It is hidden in Awake, on close, after a buy, decompose
    /// or sell, and on every tab change.
    /// </summary>
    [SerializeField]
    private GameObject m_surepanel;

    //筛选panel
    [SerializeField]
    private GameObject m_filtrate;

    [SerializeField]
    private GameObject m_MaxBtn;
    //物品大图界面

    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private UISprite m_qua;
    [SerializeField]
    private UILabel m_nameR;
    [SerializeField]
    private UILabel m_level;
    [SerializeField]
    private UILabel m_strenLv;
    [SerializeField]
    private UILabel m_fight;
    [SerializeField]
    private List<UISprite> m_starts;
    [SerializeField]
    private UILabel m_introduce;
    [SerializeField]
    private UILabel m_title;

    [SerializeField]
    private GameObject m_itemPanel;
    [SerializeField]
    private GameObject m_recaverTitle;

    /// <summary>
    /// Price and total groups. Both are switched on for each item and hidden again on the recycle
    /// tab.
    /// </summary>
    [SerializeField]
    private GameObject m_Price;
    [SerializeField]
    private GameObject m_Gold;

    [SerializeField]
    private UISprite m_PriceType;
    [SerializeField]
    private UISprite m_GoldType;

    /// <summary>
    /// Lock markers, shown only when the item's buy or sell type is 4.
    /// </summary>
    [SerializeField]
    private GameObject m_PriceLockType;
    [SerializeField]
    private GameObject m_GoldLockType;
    #endregion

   
    //物品数量
    private int numPicker = 1;

    /// <summary>
    /// Unit price used for the total: BuyValue on the buy tab, SellValue on the recycle and sell
    /// tabs, and 0 when no item is selected.
    /// </summary>
    private int numValue;

    /// <summary>
    /// Upper bound for numPicker: 999 on the buy tab and the item's stack count on the recycle and
    /// sell tabs.
    /// </summary>
    private int maxNum;

    /// <summary>
    /// Cleared whenever ShopOneKeyChange is broadcast as false.
    /// </summary>
    private bool m_OneKey;

    #endregion
    #region MonoBehaviour CallBack
    /// <summary>
    /// Wires the manager events and button handlers once per component lifetime. OnDestroy removes
    /// the manager events so the singleton stops calling into a destroyed component.
    /// </summary>
    void Awake()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.ShopOpenThis, SetOpenThis);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<ShopItemPre>(UIEventEnum.ShopItemCallBack, ItemBeCallBack);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.ShopRecaver, ShopRecaver);
       
        UIEventListener.Get(m_Add).onClick += AddCallBack;
        UIEventListener.Get(m_Sub).onClick += SubCallBack;
        UIEventListener.Get(m_BuyBtn).onClick += BuyCallBack;
        UIEventListener.Get(m_OneKeyBtn).onClick += OneKeyCallBack;
        UIEventListener.Get(m_NormalBtn).onClick += NormalCallBack;
        UIEventListener.Get(m_gBtn.gameObject).onClick += GBtnCallBack;
        UIEventListener.Get(m_cBtn.gameObject).onClick += CBtnCallBack;
        UIEventListener.Get(m_fBtn.gameObject).onClick += FBtnCallBack;
        UIEventListener.Get(m_hBtn.gameObject).onClick += HBtnCallBack;

        // Assigns rather than adds, so this replaces any click handler already set on the max
        // button.
        UIEventListener.Get(m_MaxBtn).onClick = MaxBtnCallBack;
        // The detail panel stays hidden until ItemBeCallBack receives an item.
        m_surepanel.SetActive(false);
        m_strenLv.gameObject.SetActive(false);


    }

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Reverses Awake's subscriptions for the manager events and the button handlers listed here.
    /// </summary>
    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<ShopItemPre>(UIEventEnum.ShopItemCallBack, ItemBeCallBack);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.ShopRecaver, ShopRecaver);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.ShopOpenThis, SetOpenThis);
        UIEventListener.Get(m_Add).onClick -= AddCallBack;
        UIEventListener.Get(m_Sub).onClick -= SubCallBack;
        UIEventListener.Get(m_BuyBtn).onClick -= BuyCallBack;
        UIEventListener.Get(m_OneKeyBtn).onClick -= OneKeyCallBack;
        UIEventListener.Get(m_NormalBtn).onClick -= NormalCallBack;
        UIEventListener.Get(m_gBtn.gameObject).onClick -= GBtnCallBack;
        UIEventListener.Get(m_cBtn.gameObject).onClick -= CBtnCallBack;
        UIEventListener.Get(m_fBtn.gameObject).onClick -= FBtnCallBack;
    }
    #endregion

    #region UI Call Backs

    /// <summary>
    /// Only hides the detail panel. UIShopData.m_CurrentShopItem keeps its value.
    /// </summary>
    public void closeBtnOnClick()
    {
        m_surepanel.SetActive(false);
    }

    /// <summary>
    /// Handles ShopItemCallBack. A null item clears the selection and resets the bottom bar for the
    /// current tab. A real item is stored as current, its detail view is filled, and the buttons,
    /// price sprites, quantity range and unit price are set per tab.
    /// </summary>
    void ItemBeCallBack(ShopItemPre item)
    {
        // The panel and price groups are turned on first. The null branch and the recycle tab turn
        // them off again afterwards.
        m_surepanel.SetActive(true);
        m_Price.SetActive(true);
        m_Gold.SetActive(true);
        if (item == null)
        {
            m_surepanel.SetActive(false);
            UIShopData.m_CurrentShopItem = null;
            m_name.text = string.Empty;
            m_occ.text = string.Empty;
            m_Attributes.ForEach(x => x.SetActive(false));
            // With no item, the buy tab shows a zero price and a 999 cap, so the total reads 0 for
            // any quantity. The recycle and sell tabs only relabel the one-key button.
            switch (UIShopData.m_CurrentType)
            {
                case 1:
                    m_Bottom.SetActive(true);
                    m_OneKeyBtn.SetActive(false);
                    m_NormalBtn.SetActive(false);
                    m_BuyBtn.SetActive(true);
                    m_GoldNum.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40025);
                    m_currency.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40007);
                    m_currencyValue.text = "0";
                    numPicker = 1;
                    numValue = 0;
                    maxNum = 999;
                    UpdateNumPicker();
                    break;

                case 2:
                    m_OneKeyBtn.GetComponentInChildren<UILabel>().text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(900355);
                    m_Price.SetActive(false);
                    m_Gold.SetActive(false);
                    break;
                case 3:
                    m_OneKeyBtn.GetComponentInChildren<UILabel>().text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40008);
                    break;
            }
            AttributeNum.text = string.Empty;
            GemNum.text = string.Empty;
            return;
        }

        // Stored before the layout so that the buy, max and sell handlers read this item.
        UIShopData.m_CurrentShopItem = item; 
        m_name.text = item.m_Item.Name;
        m_occ.text = Helpers.GetCareer((CommonEnum.Career_Type)item.m_Item.UseCareer);

        SingleInstance.SingleInstance<Helpers>.instance.GetStringByQuality(item.m_Item.Name,item.m_Item.Quality,m_nameR);
        m_qua.spriteName = SingleInstance.SingleInstance<Helpers>.instance.GetQualityIconName(item.m_Item.Quality);
        
        
        m_icon.spriteName = item.m_Item.Icon;
        m_level.text = item.m_Item.EquipLevel.ToString();
        // Descriptions mark line breaks with the literal "/n", which becomes a real newline here.
        m_introduce.text = item.m_Item.Description.Replace("/n","\n");

        // The text description is shown for non-equipment items only.
        m_introduce.gameObject.SetActive(item.m_Item.GetItemType == ITEM_TYPE.EQUIP_ITEM ? false : true);
        SetAttribute(item.m_Item);

        switch (UIShopData.m_CurrentType)
        {
            case 1:
                m_Bottom.SetActive(true);
                m_OneKeyBtn.SetActive(false);
                m_NormalBtn.SetActive(false);
                m_BuyBtn.SetActive(true);
                m_fight.gameObject.SetActive(false);
                m_gem.SetActive(false);
                m_title.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40002);
                m_GoldNum.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40025);
                // BuyType 1 or 3 uses one currency sprite, and 2 or 4 use the other, with 4 also
                // showing the lock markers. Any other BuyType leaves the sprites and markers from
                // the previous item.
                if (item.m_Item.BuyType == 1 || item.m_Item.BuyType == 3)
                {
                    m_currency.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40007);
                    m_PriceType.spriteName = "1icon_jingbi";
                    m_GoldType.spriteName = "1icon_jingbi";
                    m_GoldLockType.SetActive(false);
                    m_PriceLockType.SetActive(false);

                    
                }
                else if (item.m_Item.BuyType == 2)
                {
                    m_currency.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40007);
                    m_PriceType.spriteName = "1icon_yuanbao";
                    m_GoldType.spriteName = "1icon_yuanbao";
                    m_GoldLockType.SetActive(false);
                    m_PriceLockType.SetActive(false);

                    
                }
                else if (item.m_Item.BuyType == 4)
                {
                    m_currency.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40007);
                    m_PriceType.spriteName = "1icon_yuanbao";
                    m_GoldType.spriteName = "1icon_yuanbao";
                    m_GoldLockType.SetActive(true);
                    m_PriceLockType.SetActive(true);

                    
                }
                if (item.m_Item.BuyType == 1 || item.m_Item.BuyType == 3)
                {
                }
                else if (item.m_Item.BuyType == 2)
                {
                }
                // The buy tab shows BuyValue as the unit price.
                m_currencyValue.text = item.m_Item.BuyValue.ToString();

                // Icons are sized to their native sprite size and then drawn at 80 percent scale.
                m_PriceType.MakePixelPerfect();
                m_GoldType.MakePixelPerfect();
                m_GoldType.transform.localScale = new Vector3(0.8f,0.8f,1.0f);
                m_PriceType.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
                // The quantity starts at 1 with a 999 cap. For example, a BuyValue of 50 shows a
                // total of 50, which becomes 100 after one press of add.
                numPicker = 1;
                numValue = item.m_Item.BuyValue;
                maxNum = 999;
                UpdateNumPicker();
                AttributeNum.text = string.Empty;
                GemNum.text = string.Empty;
                break;
            // The recycle tab shows the one-key and normal buttons and hides the price groups. Its
            // unit value is SellValue.
            case 2:
                m_Bottom.SetActive(true);
                m_OneKeyBtn.SetActive(true);

                m_NormalBtn.SetActive(true);
                m_BuyBtn.SetActive(false);

                m_Price.SetActive(false);
                m_Gold.SetActive(false);

                m_OneKeyBtn.GetComponentInChildren<UILabel>().text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(900355);
                m_NormalBtn.GetComponentInChildren<UILabel>().text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(900354);

                if (item.m_Item.BuyType == 1 || item.m_Item.BuyType == 3)
                {
                    m_currency.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40007);
                    
                }
                else if (item.m_Item.BuyType == 2)
                {
                    m_currency.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40007);

                }
                m_currencyValue.text = item.m_Item.SellValue.ToString();
                m_PriceType.MakePixelPerfect();
                m_GoldType.MakePixelPerfect();
                m_GoldType.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
                m_PriceType.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
                m_title.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(900354);

                // Fighting power and the gem section are always shown on this tab.
                m_fight.text = item.m_Item.Fighting.ToString();
                m_fight.gameObject.SetActive(true);
                m_gem.SetActive(true);
                numPicker = 1;
                numValue = item.m_Item.SellValue;
                // The stack count is the cap. When it is 0, UpdateNumPicker first raises numPicker
                // to 1 and then lowers it to 0.
                maxNum = item.m_Item.number;
                UpdateNumPicker();
                break;

            // The sell tab chooses the currency sprites by SellType, using the same 1/3, 2 and 4
            // grouping as the buy tab.
            case 3:
                m_Bottom.SetActive(true);


                m_OneKeyBtn.SetActive(true);
                m_NormalBtn.SetActive(true);
                m_BuyBtn.SetActive(false);

                m_OneKeyBtn.GetComponentInChildren<UILabel>().text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40008);
                m_NormalBtn.GetComponentInChildren<UILabel>().text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40003);

                m_title.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40003);


                m_GoldNum.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40006);

                if (item.m_Item.SellType == 1 || item.m_Item.SellType == 3)
                {
                    m_currency.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40007);
                    m_PriceType.spriteName = "1icon_jingbi";
                    m_GoldType.spriteName = "1icon_jingbi";
                    m_GoldLockType.SetActive(false);
                    m_PriceLockType.SetActive(false);
                }
                else if (item.m_Item.SellType == 2)
                {
                    m_currency.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40007);
                    m_PriceType.spriteName = "1icon_yuanbao";
                    m_GoldType.spriteName = "1icon_yuanbao";
                    m_GoldLockType.SetActive(false);
                    m_PriceLockType.SetActive(false);
                }
                else if (item.m_Item.SellType == 4)
                {
                    m_currency.text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40007);
                    m_PriceType.spriteName = "1icon_yuanbao";
                    m_GoldType.spriteName = "1icon_yuanbao";
                    m_GoldLockType.SetActive(true);
                    m_PriceLockType.SetActive(true);


                }
                if (item.m_Item.BuyType == 1 || item.m_Item.BuyType == 3)
                {
                }
                else if (item.m_Item.BuyType == 2)
                {
                }
                m_PriceType.MakePixelPerfect();
                m_GoldType.MakePixelPerfect();
                m_GoldType.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
                m_PriceType.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
                // SellValue is both the displayed unit price and the multiplier for the total.
                m_currencyValue.text = item.m_Item.SellValue.ToString();
                m_fight.gameObject.SetActive(false);
                m_gem.SetActive(false);
                // Fighting power and gems are hidden first and then shown only for equipment.
                if (item.m_Item.GetItemType == ITEM_TYPE.EQUIP_ITEM)
                {
                    m_fight.text = item.m_Item.Fighting.ToString();
                    m_fight.gameObject.SetActive(true);
                    m_gem.SetActive(true);
                }
                numPicker = 1;
                numValue = item.m_Item.SellValue;
                maxNum = item.m_Item.number;
                UpdateNumPicker();
                break;
        }
    }
    /// <summary>
    /// Handles ShopRecaver by resetting to the buy tab through SetToggle. It explicitly switches
    /// off the sell and recycle toggles, clears the selection and broadcasts one-key off.
    /// </summary>
    void ShopRecaver()
    {
        SetToggle(m_gBtn);
        m_cBtn.Set(false);
        m_fBtn.Set(false);
        UIShopData.m_CurrentShopItem = null;
        m_OneKey = false;
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<bool>(UIEventEnum.ShopOneKeyChange, false);
    }

    /// <summary>
    /// Increments the quantity. On the recycle and sell tabs it caps the quantity at the stack
    /// count, and UpdateNumPicker then applies maxNum. For example, with a stack of 3 and numPicker
    /// at 3, a click gives 4, which is capped back to 3.
    /// </summary>
    void AddCallBack(GameObject sender)
    {
        numPicker++;
        switch (UIShopData.m_CurrentType)
        {
            case 2:
            case 3:
                if (UIShopData.m_CurrentShopItem != null && UIShopData.m_CurrentShopItem.m_Item != null)
                {
                    if (UIShopData.m_CurrentShopItem.m_Item.number <= numPicker)
                    {
                        numPicker = UIShopData.m_CurrentShopItem.m_Item.number;
                    }
                }

                break;
        }
        UpdateNumPicker();
    }
    /// <summary>
    /// UpdateNumPicker raises a result of 0 back to 1, so the quantity never drops below 1 here.
    /// </summary>
    void SubCallBack(GameObject sender)
    {
        numPicker--;
        UpdateNumPicker();
    }
    /// <summary>
    /// Sends the NPC id, the item id and UIShopData.m_CurrentNum, which UpdateNumPicker keeps equal
    /// to numPicker. It reads the current item directly, so it relies on ItemBeCallBack having
    /// stored one.
    /// </summary>
    void BuyCallBack(GameObject sender)
    {
        //购买物品
        c2gs_npc_buy c2gs = new c2gs_npc_buy();
        c2gs.npc_data_id = UIShopData.m_NpcID;
        c2gs.item_data_id = UIShopData.m_CurrentShopItem.m_Item.ItemID;
        c2gs.num = UIShopData.m_CurrentNum;
        SingleInstance.SingleInstance<MapServer>.instance.Send(c2gs, ProtoNetWorkMessage.GameCode.cmd_c2gs_npc_buy);
        m_surepanel.SetActive(false);
    }
    /// <summary>
    /// Only broadcasts ShopOneKeyChange as true. Listeners of that event carry out the bulk action.
    /// </summary>
    void OneKeyCallBack(GameObject sender)//一键出售
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<bool>(UIEventEnum.ShopOneKeyChange, true);
    }
    /// <summary>
    /// Opens a confirmation dialog for the selected item on the recycle or sell tab. The cancel
    /// callback only closes the dialog. Confirming sends a decompose request on tab 2 or calls
    /// SureSell on tab 3. Nothing happens on other tabs or without a selection.
    /// </summary>
    void NormalCallBack(GameObject sender)//基本出售
    {
        switch (UIShopData.m_CurrentType)
        {
            case 2:
                if (UIShopData.m_CurrentShopItem != null)
                {
                    SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICommonHint>().SetHint(HintType.HT_Det, string.Format(SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40023), SingleInstance.SingleInstance<Helpers>.instance.GetStringByQuality(UIShopData.m_CurrentShopItem.m_Item.Name, UIShopData.m_CurrentShopItem.m_Item.Quality)), SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(70002), () =>
                    {
                        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
                    }, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(70001), () =>
                    {
                        // The decompose message holds a list of bag positions, and only the
                        // selected item's position is added.
                        c2gs_equip_decompose c2gs = new c2gs_equip_decompose();
                        c2gs.index.Add(UIShopData.m_CurrentShopItem.m_Item.PackagePos);
                        SingleInstance.SingleInstance<MapServer>.instance.Send(c2gs, ProtoNetWorkMessage.GameCode.cmd_c2gs_equip_decompose);
                        // The Helpers flag is set alongside each decompose and sell request this
                        // panel sends.
                        SingleInstance.SingleInstance<Helpers>.instance.IsKeepShopScroll = true;
                        m_surepanel.SetActive(false);
                        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
                    });
                }
                break;

            case 3:
                if (UIShopData.m_CurrentShopItem != null)
                {
                    // The "{0}？" placeholder is appended to the language string so that
                    // string.Format inserts the quality-coloured item name.
                    SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICommonHint>().SetHint(HintType.HT_Det, string.Format(SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40022) + "{0}？", SingleInstance.SingleInstance<Helpers>.instance.GetStringByQuality(UIShopData.m_CurrentShopItem.m_Item.Name, UIShopData.m_CurrentShopItem.m_Item.Quality)), SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(70002), () =>
                    {
                        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
                    }, SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(70001), SureSell);
                }
                break;
        }
        
    }
    /// <summary>
    /// Confirm callback for a single sale. The selection is checked again because the dialog is
    /// confirmed some time after it opened. It sends one entry with the item's bag position and
    /// numPicker as the quantity, then closes the dialog and the panel and plays the sell sound.
    /// </summary>
    void SureSell()
    {
        if (UIShopData.m_CurrentShopItem == null || UIShopData.m_CurrentShopItem.m_Item == null)
        {
            Debug.LogError("not shop sell item");
            return;
        }
        c2gs_bag_sell_items c2gs = new c2gs_bag_sell_items();
        sell_item_info info = new sell_item_info();
        info.index = UIShopData.m_CurrentShopItem.m_Item.PackagePos;
        info.num = numPicker;
        c2gs.sell_infos.Add(info);
        SingleInstance.SingleInstance<MapServer>.instance.Send(c2gs, ProtoNetWorkMessage.GameCode.cmd_c2gs_bag_sell_items);
        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
        SingleInstance.SingleInstance<Helpers>.instance.IsKeepShopScroll = true;
        m_surepanel.SetActive(false);
        AudioPlayHelper.PlaySFX(4002);
    }
    /// <summary>
    /// Each tab click forwards its own toggle to SetToggle.
    /// </summary>
    void FBtnCallBack(GameObject sender)
    {
        SetToggle(m_fBtn);
    }
    void GBtnCallBack(GameObject sender)
    {
        SetToggle(m_gBtn);
    }
    void CBtnCallBack(GameObject sender)
    {
        SetToggle(m_cBtn);
    }
    void HBtnCallBack(GameObject sender)
    {
        SetToggle(m_hBtn);
    }

    /// <summary>
    /// Sets the quantity to the largest allowed value for the current tab. On the recycle and other
    /// tabs, numPicker is unchanged and only clamped again.
    /// </summary>
    void MaxBtnCallBack(GameObject sender)
    {
        
        switch (UIShopData.m_CurrentType)
        {
            case 1:
                // The player's coins (m_bindCoin) divided by the unit BuyValue, using integer
                // division. For example, 470 coins and a price of 50 give 470 / 50 = 9. A BuyValue
                // of 0 throws DivideByZeroException, and a null current item throws before the division.
                // UpdateNumPicker then caps the result at maxNum, which is 999 on this tab.
                numPicker = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin / UIShopData.m_CurrentShopItem.m_Item.BuyValue;
                break;

            case 3:
                // On the sell tab the maximum is the whole stack in the bag.
                numPicker = UIShopData.m_CurrentShopItem.m_Item.number;
                
                break;           
        }
        UpdateNumPicker();
    }

    /// <summary>
    /// Applies a typed quantity, used only when the text parses as an integer. Recycle and sell are
    /// capped at the stack count before the general clamp. For example, typing 12 with a stack of 8
    /// gives 8.
    /// </summary>
    public void NumChangeValue()
    {
        if (int.TryParse(m_numpicker.text,out numPicker))
        {
            switch (UIShopData.m_CurrentType)
            {
                case 2:
                case 3:
                    if (UIShopData.m_CurrentShopItem != null && UIShopData.m_CurrentShopItem.m_Item != null)
                    {
                        if (UIShopData.m_CurrentShopItem.m_Item.number <= numPicker)
                        {
                            numPicker = UIShopData.m_CurrentShopItem.m_Item.number;
                        }
                    }

                    break;
            }
            UpdateNumPicker();
        }
    }

    /// <summary>
    /// Lower bound first, then upper, so a maxNum of 0 ends at 0. For example, numPicker 1200 with
    /// maxNum 999 and numValue 50 gives 999 and a total of 49950. It also publishes the quantity to
    /// UIShopData.m_CurrentNum for BuyCallBack.
    /// </summary>
    void UpdateNumPicker()
    {
        if (numPicker <= 0)
        {
            numPicker = 1;
        }
        if (numPicker >= maxNum)
        {
            numPicker = maxNum;
        }
        NumInput.value = numPicker.ToString();
        m_CurrencyValue.text = (numPicker * numValue).ToString();
        UIShopData.m_CurrentNum = numPicker;
    }
    /// <summary>
    /// Hides every attribute row and then fills rows from the top by index. The buy tab uses the
    /// item's local attribute dictionary. The recycle and sell tabs use "name:value" strings, and
    /// the fourth tab shows none.
    /// </summary>
    void SetAttribute(Item item)
    {
        m_Attributes.ForEach(x => x.SetActive(false));
        m_RandAttributes.ForEach(x => x.SetActive(false));
        switch (UIShopData.m_CurrentType)
        {
            //购买
            case 1:
                Dictionary<string, string> atts = item.GetLocalBaseAttribute;
                if(atts != null)
                {

                    // Copies the dictionary into a list so that pairs can be indexed alongside the
                    // rows, in the dictionary's enumeration order.
                    List<KeyValuePair<string, string>> attr = new List<KeyValuePair<string, string>>(atts); 
                for (int i = 0; i < attr.Count; i++)
                {
                    var att = m_Attributes[i];
                    att.GetComponent<UILabel>().text = attr[i].Key;
                    att.transform.FindChild("value").GetComponent<UILabel>().text = attr[i].Value;          
                    att.SetActive(true);
                }

                }
              
                break;

                //物品回收 //物品出售
            case 2:
            case 3:
                List<string> equipBaseAtts = new List<string>();
                List<string> equipRandAtts = new List<string>();
                item.GetBaseAttribute(ref equipBaseAtts);
                item.GetRandAttribute(ref equipRandAtts);
                // The gem section is shown for equipment. ItemBeCallBack may set it again after
                // this call returns.
                if (item.GetItemType == ITEM_TYPE.EQUIP_ITEM)
                {
                    m_gem.SetActive(true);
                }
                
                for (int i = 0; i < equipBaseAtts.Count; i++)
                {
                    var att = m_Attributes[i];
                    // Splits on ':'. For example, "Attack:120" puts "Attack:" in the row label and
                    // "120" in its value child.
                    string[] value = equipBaseAtts[i].Split(':');
                    att.GetComponent<UILabel>().text = value[0] + ":";
                    att.transform.FindChild("value").GetComponent<UILabel>().text = value[1];
                    att.SetActive(true);
                }

                for (int i = 0; i < equipRandAtts.Count; i++)
                {
                    var att = m_RandAttributes[i];
                    string[] value = equipRandAtts[i].Split(':');
                    // Random attribute names are coloured with quality 1 through
                    // GetStringByQuality.
                    att.GetComponent<UILabel>().text = SingleInstance.SingleInstance<Helpers>.instance.GetStringByQuality (value[0] + ":",1);
                    att.transform.FindChild("value").GetComponent<UILabel>().text = value[1];
                    att.SetActive(true);
                }
                break;
        }
    }

    /// <summary>
    /// Switches tabs. It first shows the item panel, hides the recycle title, closes the detail
    /// panel, clears the selection and broadcasts one-key off. It then finds the toggle by name,
    /// sets its layout and m_CurrentType, and finally broadcasts ShopItemChange with the new type.
    /// </summary>
    void SetToggle(UIToggle toggle)
    {
        m_itemPanel.gameObject.SetActive(true);
        m_recaverTitle.SetActive(false);

            m_surepanel.SetActive(false);
            UIShopData.m_CurrentShopItem = null;
            m_OneKey = false;
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<bool>(UIEventEnum.ShopOneKeyChange, false);


        // Matching is by name, so a toggle matching none of the four leaves m_CurrentType
        // unchanged, and the change event still fires.
        if (m_gBtn.name.Equals(toggle.name))
        {
            m_itemPanel.transform.localPosition = new Vector3(-559f, 182.3f);
            m_gBtn.Set(true);
            m_hBtn.Set(false);
            m_filtrate.SetActive(false);
            m_OneKeyBtn.SetActive(false);
            UIShopData.m_CurrentType = 1;
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_gLab, LabelStyle.TopTabSelect, 0);
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_cLab, LabelStyle.TopTabUnSelect, 0);
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_fLab, LabelStyle.TopTabUnSelect, 0);
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_hLab, LabelStyle.TopTabUnSelect, 0);
            
        }
            else if (m_cBtn.name.Equals(toggle.name))
        {
            // The sell tab shifts the item panel 30 units further left than the buy and recycle
            // tabs. It is the only tab that shows the filter panel.
            m_itemPanel.transform.localPosition = new Vector3(-589f, 182.3f);
            m_cBtn.Set(true);
            m_filtrate.SetActive(true);

            m_OneKeyBtn.SetActive(true);
            m_OneKeyBtn.GetComponentInChildren<UILabel>().text = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(40008);
            UIShopData.m_CurrentType = 3;
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_gLab, LabelStyle.TopTabUnSelect,0);
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_cLab, LabelStyle.TopTabSelect, 0);
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_fLab, LabelStyle.TopTabUnSelect, 0);
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_hLab, LabelStyle.TopTabUnSelect, 0);
        }
            else if (m_fBtn.name.Equals(toggle.name))
        {
            // Only the recycle tab shows the recycle title.
            m_recaverTitle.SetActive(true);
            m_itemPanel.transform.localPosition = new Vector3(-559f, 182.3f);
            m_fBtn.Set(true);
            m_filtrate.SetActive(false);
            m_OneKeyBtn.SetActive(true);
            UIShopData.m_CurrentType = 2;
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_gLab, LabelStyle.TopTabUnSelect, 0);
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_cLab, LabelStyle.TopTabUnSelect, 0);
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_fLab, LabelStyle.TopTabSelect, 0);
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_hLab, LabelStyle.TopTabUnSelect, 0);
        }
            else if (m_hBtn.name.Equals(toggle.name))
        {
            m_recaverTitle.SetActive(false);
            // The fourth tab hides the item panel entirely.
            m_itemPanel.gameObject.SetActive(false);
            m_hBtn.Set(true);
            m_filtrate.SetActive(false);
            m_OneKeyBtn.SetActive(false);
            UIShopData.m_CurrentType = 4;
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_gLab, LabelStyle.TopTabUnSelect, 0);
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_cLab, LabelStyle.TopTabUnSelect, 0);
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_fLab, LabelStyle.TopTabUnSelect, 0);
          SingleInstance.SingleInstance<Helpers>.Instance.SetLableAttribute(m_hLab, LabelStyle.TopTabSelect, 0);
        }

        // Sent last so that listeners read the updated m_CurrentType.
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<byte>(UIEventEnum.ShopItemChange, UIShopData.m_CurrentType);
    }

    /// <summary>
    /// Handles ShopOpenThis. Index 1 opens buy, 2 recycle, 3 sell and 4 the fourth tab, so each
    /// index equals the m_CurrentType that SetToggle assigns. Any other index is ignored.
    /// </summary>
    void SetOpenThis(int index)
    {
        switch (index)
        {
            case 1:
                SetToggle(m_gBtn);
                break;
            case 2:
                SetToggle(m_fBtn);
                break;
            case 3:
                SetToggle(m_cBtn);
                break;
            case 4:
                SetToggle(m_hBtn);
                break;
        }
    }
    #endregion
}
