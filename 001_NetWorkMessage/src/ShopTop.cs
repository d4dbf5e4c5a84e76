/*
 * Runs the header bar of the shop panel: currency labels, the title and the close button. Awake
 * registers for money-change, shop-item-change and title-change events and fills the labels and
 * title at once; UIShop fires the item-change and title events when it loads or shows. Closing
 * resets the shared shop state in UIShopData and Helpers. The title step also sets the book-shop
 * flag that the skill panel's close button reads to reopen the shop.
 */
using UnityEngine;

public class ShopTop : MonoBehaviour {

    #region properties

    #region GameObject

    [SerializeField]
    GameObject m_Close;

    [SerializeField]
    UILabel m_coin;

    [SerializeField]
    UILabel m_gold;

    [SerializeField]
    UILabel m_title;

    [SerializeField]
    UILabel m_bindgold;

    /// <summary>
    /// Bound-currency block whose visibility SetShowData sets for each shop type.
    /// </summary>
    [SerializeField]
    private GameObject BindGoldObj;
    #endregion

    #endregion

    #region  mono

    void Awake()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<PlayerData>(UIEventEnum.MainPlayerMoneyChange, InitData);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<byte>(UIEventEnum.ShopItemChange,SetShowData);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.ShopChangeTitle,ChangeTitle);
        UIEventListener.Get(m_Close).onClick = CloseCallBack;
        // Filled once here, so the labels are right before any money-change event arrives.
        InitData(SingleInstance.SingleInstance<GameGlobalData>.instance.playerData);
        ChangeTitle();
    }

    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<PlayerData>(UIEventEnum.MainPlayerMoneyChange, InitData);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.ShopChangeTitle, ChangeTitle);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<byte>(UIEventEnum.ShopItemChange, SetShowData);
    }

    #endregion 

    #region funcs

    /// <summary>
    /// Ignores the passed PlayerData and reads every amount through UIHelper.
    /// </summary>
    void InitData(PlayerData data)
    {
        
        
        m_coin.text = UIHelper.GetCoin(false);
        m_gold.text = UIHelper.GetGold(false);
        m_bindgold.text = UIHelper.GetBindGold(false);
    }

    #endregion

    #region callback

    void CloseCallBack(GameObject sender)
    {
        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIShop>(PanelShowStyle.Nomal);
        // The service type goes back to NONE, so a title change before a new type is set falls to
        // the default text.
        UIShopData.m_NpcServericeType = NpcServices_Type.NONE;
        SingleInstance.SingleInstance<Helpers>.instance.IsOpenBookShop = false;
		// When the shop was opened from the bag, the character panel is reopened and the flag is
		// cleared, so this happens once.
		if (SingleInstance.SingleInstance<Helpers>.instance.IsOpenBagShop)
        {
            SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal);
            SingleInstance.SingleInstance<Helpers>.instance.IsOpenBagShop = false;
        }
    }
    void ChangeTitle()
    {
        // Groceries and any unmatched type share text 952050.
        switch(UIShopData.m_NpcServericeType)
        {
            case NpcServices_Type.Npc_Weapon:
                m_title.text = Helpers.Language(952045);
                break;
            case NpcServices_Type.Npc_Equip:
                m_title.text = Helpers.Language(952046);
                break;
            case NpcServices_Type.Npc_Groceries:
                m_title.text = Helpers.Language(952050);
                break;
            case NpcServices_Type.Npc_Drug:
                m_title.text = Helpers.Language(952048);
                break;
            case NpcServices_Type.Npc_Book:
                m_title.text = Helpers.Language(952047);
                // Marks the book shop as open; CloseSkillButton uses this flag to return to the
                // shop after the skill panel closes.
                SingleInstance.SingleInstance<Helpers>.instance.IsOpenBookShop = true;
                break;
            case NpcServices_Type.Npc_Accessories:
                m_title.text = Helpers.Language(952049);
                break;
            default:
                m_title.text = Helpers.Language(952050);
                break;
        }
        m_title.MakePixelPerfect();
    }
    void SetShowData(byte _type)
    {
        // The byte is UIShopData.m_CurrentType. Type 1 and any unlisted value, such as 4, show the
        // bound currency; types 2 and 3 hide it.
        switch(_type)
        {
            case 1:
                //物品商店  绑定钻石显示
                BindGoldObj.SetActive(true);
                break;
            case 2:
                //技能书商店 绑定钻石不显示
                BindGoldObj.SetActive(false);
                break;
            case 3:
                //坐骑经验书
                BindGoldObj.SetActive(false);
                break;
            default:
                BindGoldObj.SetActive(true);
                break;
        }
    }

    #endregion
}
