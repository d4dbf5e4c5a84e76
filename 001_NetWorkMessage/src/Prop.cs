using UnityEngine;
using SingleInstance;

/// <summary>
/// An item slot showing a PropData: icon, quality frame, count and bind mark. Clicking it opens the
/// item's tip (the equipment's own tip when the data holds a worn piece of equipment).
/// </summary>
public class Prop : MonoBehaviour
{
    [SerializeField] UISprite m_icon;
    [SerializeField] UISprite m_quality;
    [SerializeField] UILabel m_number;
    [SerializeField] GameObject m_bind;

    PropData m_data;

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick = OnClickProp;
    }

    /// <summary>
    /// Shows the data and the slot.
    /// </summary>
    public void Set(PropData data)
    {
        m_data = data;
        Item item = data.prop;
        m_icon.spriteName = item != null ? item.Icon : string.Empty;
        m_quality.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(item != null ? item.Quality : 0);
        m_number.text = data.number.ToString();
        m_bind.SetActive(data.bind);
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Shows a text in place of the count (a large amount written shorter).
    /// </summary>
    public void SetNumber(string number)
    {
        m_number.text = number;
    }

    /// <summary>
    /// Empties the slot and hides it.
    /// </summary>
    public void Reset()
    {
        m_data = null;
        gameObject.SetActive(false);
    }

    void OnClickProp(GameObject go)
    {
        if (m_data == null || m_data.def == null)
            return;
        UIGoodsTips tips = SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal);
        if (m_data.equip != null)
            tips.ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, m_data.equip, false);
        else
            tips.ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, m_data.prop, false);
    }
}
