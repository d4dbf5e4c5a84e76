/*
 * Shows one task reward as an icon, quality frame, count and name; clicking opens the goods tips
 * panel for a new Item built from the award's item id.
 */
using UnityEngine;
using SingleInstance;

public class TaskRewardItem : MonoBehaviour {

    [SerializeField]
    UISprite m_sprite;
    [SerializeField]
    UISprite m_quality;
    [SerializeField]
    UILabel m_number;
    [SerializeField]
    UILabel m_itemName;

    TaskAward m_data;

    public void Init(TaskAward data)
    {
        // Null data returns at once, without touching or showing the item.
        if (data != null)
        {
            Init(data, data.number);
        }
    }

    /// <summary>
    /// The number parameter overrides the award's own count on the label.
    /// </summary>
    public void Init(TaskAward data, int number)
    {
        m_data = data;
        if (m_data != null)
        {
            m_sprite.spriteName = m_data.itemRes;
            m_quality.spriteName =  SingleInstance<Helpers>.instance.GetQualityIconName(m_data.quality);
            m_number.text = number.ToString();
            m_itemName.text = m_data.itemName;
        }
        gameObject.SetActive(true);
    }

    /// <summary>
    /// m_data is kept, so a hidden item still holds its last award.
    /// </summary>
    public void Reset()
    {
        gameObject.SetActive(false);
    }

    public void ButtonOnClick()
    {
        if (m_data != null)
        {
            Item item = new Item(m_data.itemId);
            SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, item,false);
        }
    }

}
