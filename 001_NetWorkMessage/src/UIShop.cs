/// <summary>
/// Shop panel controller: loads its resource, tracks the selected shop page in
/// UIShopData.m_CurrentType, and broadcasts shop events that ShopTop and other listeners react to.
/// The first successful load sends ShopOpenThis with the stored page, and each load or Show sends
/// ShopItemChange and ShopChangeTitle. Hide clears IsCurrentShop and sends ShopRecaver.
/// </summary>
public class UIShop : UIPanelBase<UIPanelControl, UIShopData>
{
    #region mono
    const string Name = "UIShop";

    bool bInit = false;

    /// <summary>
    /// Page to open, 1 by default; OpenThis may change it before the resource has loaded.
    /// </summary>
    int INDEX = 1;

    void Start()
    {
        this.name = Name;
        this.InitResource(Name, InitMeshOver);
    }
    #endregion

    #region funcs
    public override void Show()
    {
        base.Show();
        SingleInstance.SingleInstance<Helpers>.instance.IsCurrentShop = true;
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<byte>(UIEventEnum.ShopItemChange, UIShopData.m_CurrentType);
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ShopChangeTitle);
    }
    public override void Hide()
    {
        base.Hide();
        SingleInstance.SingleInstance<Helpers>.instance.IsCurrentShop = false;
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ShopRecaver);
    }
    /// <summary>
    /// 是否模态化
    /// </summary>
    /// <returns></returns>
    public override bool IsShield()
    {
        return true;
    }
    /// <summary>
    /// 是否显示Main UI
    /// </summary>
    /// <returns></returns>
    public override bool NeedProperty()
    {
        return true;
    }
    #endregion

    #region callback

    void InitMeshOver(bool b)
    {
        if (b)
        {
            // ShopOpenThis goes out only once from here; later page switches send it from
            // OpenThis.
            if (!bInit)
            {
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.ShopOpenThis, INDEX);
                bInit = true;
            }
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<byte>(UIEventEnum.ShopItemChange, UIShopData.m_CurrentType);
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ShopChangeTitle);
        }
    }
    public void OpenThis(int index)
    {
        INDEX = index;
        // Indices 1 to 4 set the matching static shop type; other values leave the type unchanged
        // but still become INDEX.
        switch(index)
        {
            case 1:
                //物品商店
                UIShopData.m_CurrentType = 1;
                break;
            case 2:
                //技能书商店
                UIShopData.m_CurrentType = 2;
                break;
            case 3:
                //坐骑经验书商店
                UIShopData.m_CurrentType = 3;
                break;
            case 4:
                UIShopData.m_CurrentType = 4;
                break;
        }
        // Before the first load only INDEX is stored, and InitMeshOver sends it when loading
        // finishes.
        if (bInit) SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.ShopOpenThis, index);
    }
    #endregion
    
}
public class ShopItemData
{

    public Item m_Item;

    public ShopItemData(Item item)
	{
        m_Item = item;
    }
}
