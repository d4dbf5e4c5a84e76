/*
 * Shows one item slot in the star-up list. SetData fills the icon, quality frame, equip level and
 * bind marker from an Item, or blanks them when given null. For equipment it also looks the item
 * up among the player's worn equips to show whether that slot can be starred up. A click raises
 * two UI events in order: first the item change carrying m_item, then the choice change carrying
 * this slot's GameObject.
 */
using UnityEngine;

public class EquipUpStartItem : MonoBehaviour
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
    [SerializeField]
    private GameObject m_canUp;

    public Item m_item;

    void Start()
    {
        // The whole slot object is the click target, and ItemCallBack sends whatever m_item holds
        // at click time, null included.
        UIEventListener.Get(gameObject).onClick = ItemCallBack;
        m_strangLevel.gameObject.SetActive(false);
    }

    /// <summary>
    /// 设置界面
    /// </summary>
    /// <param name="_item"></param>
    /// <param name="_isEquip">是否是装备</param>
    public void SetData(Item _item,bool _isEquip)
    {
        if (_item == null)
        {
            // m_item is cleared as well, so a later click reports null rather than the previous
            // item.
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
            m_qua.spriteName = SingleInstance.SingleInstance<Helpers>.instance.GetQualityIconName(m_item.Quality);

            m_level.gameObject.SetActive(true);
            m_levelLabel.text = m_item.EquipLevel.ToString();

            // The bind marker follows the item's bind flag, so a reused slot does not keep it from
            // an earlier bound item.
            m_bind.SetActive(m_item.Bind == 1);
        }

        if (_isEquip)
        {
            m_equip.gameObject.SetActive(true);
            // Worn slots are matched by Item.Equals, and empty slots or slots without an item are
            // skipped. If no slot matches, m_canUp keeps whatever state it had before.
            EquipMent[] equips = GameGlobalData.instance.playerData.m_equips.m_equips;
            for (int i = 0; i < equips.Length; i++)
            {
                if (equips[i] == null || equips[i].m_Item == null)
                    continue;
                if (equips[i].m_Item.Equals(m_item))
                {
                    m_canUp.SetActive(equips[i].IsCanStartUp);
                    break;
                }
            }
        }
        else
        {
            // Non-equipment always hides both the equip marker and the can-up hint.
            m_equip.gameObject.SetActive(false);
            m_canUp.SetActive(false);
        }
    }

    void ItemCallBack(GameObject sender)
    {
        UIEventManager.instance.OnEvent<Item>(UIEventEnum.EquipUpStartItemChange,m_item);
        UIEventManager.instance.OnEvent<GameObject>(UIEventEnum.EquipUpStartChooseChange, this.gameObject);
    }
}
