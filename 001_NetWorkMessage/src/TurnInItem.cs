/*
 * Shows one item to hand in as an icon, quality frame, count, name and a lock marker, and opens
 * the goods tips panel for that item on click. Null data blanks every field and hides the lock,
 * but the slot is still shown as empty.
 */
using UnityEngine;
using SingleInstance;

public class TurnInItem : MonoBehaviour {

    [SerializeField]
    UISprite m_sprite;
    [SerializeField]
    UISprite m_quality;
    [SerializeField]
    UILabel m_number;
    [SerializeField]
    UILabel m_itemName;
    [SerializeField]
    GameObject m_lock;

    Item m_data;

    public void Init(Item data)
    {
        m_data = data;
        if (m_data != null)
        {
            m_sprite.spriteName = m_data.Icon;
            m_quality.spriteName =  SingleInstance<Helpers>.instance.GetQualityIconName(m_data.Quality);
            m_number.text = m_data.number.ToString();
            m_itemName.text = m_data.Name;
            // The lock marker is shown only when Bind equals 1.
            m_lock.SetActive(m_data.Bind == 1);
        }
        else
        {
            m_sprite.spriteName = string.Empty;
            m_quality.spriteName = string.Empty;
            m_number.text = string.Empty;
            m_itemName.text = string.Empty;
            m_lock.SetActive(false);
        }
        gameObject.SetActive(true);
    }

    public void Reset()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// An empty slot ignores clicks.
    /// </summary>
    public void ButtonOnClick()
    {
        if (m_data != null)
        {            
            SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER,m_data,false);
        }
    }

}
