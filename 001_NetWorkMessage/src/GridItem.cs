/*
 * Displays one item slot. SetData shows an item's icon, quality frame, level text and bind mark,
 * or blanks them when given null. For equipment slots, it also marks whether the matching worn
 * piece can be upgraded, by searching the player's equipment array. ItemCallBack turns a click
 * into either a message or an EquipIntensifyItemChange event carrying m_item.
 */
using UnityEngine;

// 道具格子

public class GridItem : MonoBehaviour
{
    /// 道具背景图
    [SerializeField]
    private UISprite m_icon;

    /// 道具品质背景图
    [SerializeField]
    private UISprite m_qua;

    /// <summary>
    /// 装备标识
    /// </summary>
    [SerializeField]
    private UISprite m_equip;

    /// <summary>
    /// 宝石，修饰
    /// </summary>
    [SerializeField]
    private UISprite m_xiushi;

    [SerializeField]
    private UILabel m_strangLevel;


    /// <summary>
    /// 强化等级
    /// </summary>
    [SerializeField]
    private UILabel m_level;

    /// <summary>
    /// 道具等级
    /// </summary>
    [SerializeField]
    private UILabel m_levelLabel;

    /// <summary>
    /// Shown when the item's Bind is 1, and hidden for an empty slot.
    /// </summary>
    [SerializeField]
    private GameObject m_bind;

    /// <summary>
    /// Mirrors IsCanIncrease of the worn equipment that equals m_item, and is off for slots that
    /// are not equipment.
    /// </summary>
    [SerializeField]
    private GameObject m_canUp;

    public Item m_item;

    void Start()
    {
        m_levelLabel.gameObject.SetActive(false);
    }

    public void SetData(Item _item, bool _isEquip)
    {
        if (_item == null)
        {
            m_item = _item;
            m_icon.spriteName = string.Empty;
            m_qua.spriteName = string.Empty;
            m_level.gameObject.SetActive(false);
            m_levelLabel.text = string.Empty;
            this.m_bind.SetActive(false);
        }
        else
        {
            m_item = _item;
            m_icon.spriteName = m_item.Icon;
            m_qua.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(m_item.Quality);
            m_level.gameObject.SetActive(true);
            m_levelLabel.text = m_item.EquipLevel.ToString();

            // 绑定
            if (m_item.Bind == 1)
            {
                m_bind.SetActive(true);
            }
        }

        if (_isEquip)
        {
            this.m_equip.gameObject.SetActive(true);

            // The first worn entry whose m_Item equals m_item decides the upgrade mark; entries
            // with no item are passed over.
            EquipMent[] _es = SingleInstance<GameGlobalData>.instance.playerData.m_equips.m_equips;
            for (int i = 0; i < _es.Length; i++)
            {
                if (_es[i] != null && _es[i].m_Item != null)
                {
                    if (_es[i].m_Item.Equals(this.m_item))
                    {
                        this.m_canUp.SetActive(_es[i].IsCanIncrease);
                        break;
                    }
                }
            }
        }
        else
        {
            this.m_equip.gameObject.SetActive(false);
            this.m_canUp.SetActive(false);
        }
    }

    /// <summary>
    /// 道具点击回调
    /// </summary>
    /// <param name="sender"></param>
    void ItemCallBack(GameObject sender)
    {
        // An item below EquipLevel 10 only produces message 70042. Higher-level items, and an
        // empty slot, raise EquipIntensifyItemChange with m_item.
        if (m_item != null && m_item.EquipLevel < 10)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(70042));
        }
        else
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipIntensifyItemChange, this.m_item);
        }
    }
}
