/*
 * Shows one item's icon and quality frame, and on click opens the goods tip for it.
 */
using UnityEngine;
using SingleInstance;

public class HeadItem : MonoBehaviour
{
    [SerializeField]
    private UISprite _quality;
    [SerializeField]
    private UISprite _icon;
    private Item _item;

    void Awake()
    {

    }

    public void SetInfo(int itemID)
    {
        _item = new Item(itemID);
        _icon.spriteName = _item.Icon;
        _quality.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(_item.Quality);
    }

    /// <summary>
    /// _item is set only by SetInfo, so SetInfo must run before a click.
    /// </summary>
    public void OnClick()
    {
        SingleInstance< UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, _item, false);
    }


}
