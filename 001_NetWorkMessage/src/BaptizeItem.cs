/*
 * Displays one equipment slot in the baptize list. SetData fills the icon, quality frame, level
 * and bind marker from an Item, or blanks them for null, and shows or hides the equipped badge
 * separately. Clicking the slot broadcasts the stored item and then this GameObject as two events,
 * so listeners learn both the chosen item and the chosen slot.
 */
using UnityEngine;
using SingleInstance;

public class BaptizeItem : MonoBehaviour
{

    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private UISprite m_qua;
    [SerializeField]
    private UISprite m_equip;
    [SerializeField]
    private UISprite m_xiushi;
    [SerializeField]
    private UILabel m_strangLevel;
    [SerializeField]
    private UILabel m_level;
    [SerializeField]
    private UILabel m_levelLabel;
    [SerializeField]
    private GameObject m_bind;

    /// <summary>
    /// Null for an empty slot; ItemCallBack still sends it, so EquipBaptizeItemChange handlers can
    /// receive null.
    /// </summary>
    public Item m_item;
	// Use this for initialization
	void Start ()
    {
        UIEventListener.Get(gameObject).onClick = ItemCallBack;
        // The strengthen-level label is hidden at start, and nothing here shows it again.
        m_strangLevel.gameObject.SetActive(false);
	}

    public void SetData(Item _item, bool _isEquip)
    {
        // A null item clears both sprites and hides the level and bind marker; the equipped badge
        // is still set below from _isEquip.
        if (_item == null)
        {
            m_item = _item;
            m_icon.spriteName = string.Empty;
            m_qua.spriteName = string.Empty;
            m_level.gameObject.SetActive(false);
            m_levelLabel.text = string.Empty;
            m_bind.SetActive(false);
        }
        else
        {
            m_item = _item;
            m_icon.spriteName = m_item.Icon;
            m_qua.spriteName = Helpers.instance.GetQualityIconName(m_item.Quality);
            m_level.gameObject.SetActive(true);
            m_levelLabel.text = m_item.EquipLevel.ToString();
            // Only a Bind value of exactly 1 shows the marker; any other value hides it.
            if (m_item.Bind == 1)
            {
                m_bind.SetActive(true);
            }
            else
            {
                m_bind.SetActive(false);
            }
        }

        if (_isEquip)
        {
            m_equip.gameObject.SetActive(true);
        }
        else
        {
            m_equip.gameObject.SetActive(false);
        }
    }

    private void ItemCallBack(GameObject sender)
    {
        UIEventManager.instance.OnEvent<Item>(UIEventEnum.EquipBaptizeItemChange, m_item);
        // Raised after the item event, carrying this slot's GameObject rather than the item.
        UIEventManager.instance.OnEvent<GameObject>(UIEventEnum.EquipBaptizeChooseChange, gameObject);
    }


}
