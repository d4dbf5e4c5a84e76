using UnityEngine;

/// <summary>
/// One reward of the boss tips: the item's icon and quality frame; a click opens its tips.
/// </summary>
public class UIboosTipsItem : MonoBehaviour
{
    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private UISprite m_quality;

    private int m_itemId;

    void Start()
    {
        UIEventListener.Get(gameObject).onClick = OnClick;
    }

    public void Setinfo(int itemId)
    {
        m_itemId = itemId;
        ItemDef def = SingleInstance.ItemDefManager.instance.GetDataByID(itemId);
        if (def != null)
        {
            m_icon.spriteName = def.m_bagicon;
            m_quality.spriteName = SingleInstance.SingleInstance<Helpers>.instance.GetQualityIconName(def.m_quality);
        }
    }

    private void OnClick(GameObject sender)
    {
        SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, new Item(m_itemId), false);
    }
}
