/// <summary>
/// Loads the "UIGift" resource and raises GiftShow after a successful load and on every Show.
/// </summary>
public class UIGift : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    #region Const

    private const string Name = "UIGift";

    #endregion

    #region Function
    #region Private
    /// <summary>
    /// 唯一初始化
    /// </summary>
    private void Start()
    {
        name = Name;
        InitResource(Name, InstantiateComplete);
    }
    private void InstantiateComplete(bool state)
    {
        if (state)
        {
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.GiftShow);
        }
    }
    #endregion

    #region Protected
    #endregion

    #region Public
    public override void Show()
    {
        // The object is activated before base.Show and the event, so the gift view is active when
        // it handles GiftShow.
        gameObject.SetActive(true);
        base.Show();
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.GiftShow);
    }
    public override bool IsShield()
    {
        return true;
    }
    #endregion

    #endregion
}
