/*
 * Drives one equipment slot in a smithing list. SetNodeData binds an equipment and its item, then
 * chooses which marker, lock, quality and gem-hole sprites to show for the given mode, and hides
 * the node when the mode does not apply. A click raises the UI event for the current mode with the
 * clicked object. An EquipIsCanUp event re-runs Remind, which shows or hides the m_isDao badge
 * from a per-mode flag on the bound equipment. Awake subscribes to that event and OnDestroy
 * removes the subscription, so the handler lasts exactly as long as the object.
 */
using UnityEngine;
using System.Linq;

/// <summary>
/// 强化节点
/// </summary>
public class SmithEquipNode : MonoBehaviour
{
    #region UI控件

    [SerializeField]
    private UISprite m_icon;

    /// <summary>
    /// 品质
    /// </summary>
    [SerializeField]
    private UISprite m_qua;

    /// <summary>
    /// 等级
    /// </summary>
    [SerializeField]
    private UILabel m_level;

    /// <summary>
    /// SetNodeData hides all four markers first and then shows at most one. Strengthen, Baptize and
    /// Mosaic use m_strengRight, and RiseStar uses m_upStartRight. m_baptizeRight and m_noneRight
    /// are only ever hidden here.
    /// </summary>
    [SerializeField]
    private GameObject m_strengRight;
    [SerializeField]
    private GameObject m_upStartRight;
    [SerializeField]
    private GameObject m_baptizeRight;
    [SerializeField]
    private GameObject m_noneRight;

    [SerializeField]
    private GameObject m_lock;

    [SerializeField]
    private UISprite m_none;

    /// <summary>
    /// The UISprite on m_upStartRight, fetched the first time RiseStar mode displays an item and
    /// reused after that.
    /// </summary>
    private UISprite startQuality;

    [SerializeField]
    private UILabel m_value;

    /// <summary>
    /// 是否可以强化，进阶
    /// </summary>
    [SerializeField]
    private UISprite m_isDao;

    /// <summary>
    /// 宝石孔
    /// </summary>
    [SerializeField]
    private UISprite[] m_stones;
    #endregion


    /// <summary>
    /// Set by SetNodeData and read by Remind, so a badge update reflects whichever equipment was
    /// bound last.
    /// </summary>
    public EquipMent m_equip;
    public Item m_item;
    private SmithOpenType m_type;
    /// <summary>
    /// One lock child per gem hole, cached in Awake in the same order as m_stones.
    /// </summary>
    private GameObject[] m_lockStone;

    void Awake()
    {
        UIEventListener.Get(this.gameObject).onClick = NodeCallBack;
        // m_stones must be assigned before Awake, and every stone needs a child named lock,
        // otherwise FindChild yields null and reading gameObject throws.
        m_lockStone = new GameObject[m_stones.Length];
        for (int i = 0; i < m_stones.Length; i++)
        {
            m_lockStone[i] = m_stones[i].transform.FindChild("lock").gameObject;
            m_stones[i].spriteName = string.Empty;
        }
        // The badge stays hidden until Remind decides otherwise.
        m_isDao.gameObject.SetActive(false);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.EquipIsCanUp, Remind);
    }

    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.EquipIsCanUp, Remind);
    }

    /// <summary>
    /// 设置强化个数据
    /// </summary>
    /// <param name="data"></param>
    public void SetNodeData(SmithEquipNodeData data, SmithOpenType type)
    {
        // Clearing all markers first means a reused node never keeps the previous mode's marker.
        // Nothing here sets this object active again: a node hidden by an earlier call stays
        // hidden, and Remind then does nothing.
        m_strengRight.SetActive(false);
        m_upStartRight.SetActive(false);
        m_baptizeRight.SetActive(false);
        m_noneRight.SetActive(false);
        m_equip = data.em; m_item = data.im;
        // m_type must be stored before the Remind calls below, because Remind switches on it.
        m_type = type;
        m_none.gameObject.SetActive(data.im == null);
        switch (type)
        {
            //强化
            case SmithOpenType.Strengthen:
                // With an item present, data.em must also be set, because the stone and level
                // lines read it. Data built with the Item-only constructor has em null.
                if (data.im != null)
                {
                    this.Remind();
                    m_strengRight.SetActive(true);
                    m_lock.SetActive(m_item.Bind == 1);
                    TextureManager.instance.ChangeSpriteByName(m_icon, data.im.Icon);
                    m_qua.spriteName = SingleInstance.SingleInstance<Helpers>.instance.GetQualityIconName(data.im.Quality);
                    // The order only matters for duplicate hole ids, where the later entry wins,
                    // because each hole writes to its own slot.
                    var d = data.em.GetStone_Item_Info.OrderBy(p => p.hole_id).ToList();
                    // Every hole is first reset to locked and empty, so holes the equipment does
                    // not list stay locked.
                    for (int i = 0; i < m_stones.Length; i++)
                    {
                        m_stones[i].transform.FindChild("lock").gameObject.SetActive(true);
                        m_stones[i].spriteName = string.Empty;
                    }
                    for (int i = 0; i < d.Count; i++)
                    {
                        // hole_id is 1-based, so hole 1 fills m_stones[0]. Example: entries for
                        // hole 1 with stone id 12 and hole 3 with stone id 0 give slot 0 the gem
                        // icon and unlock it, leave slot 2 unlocked and empty, and keep slot 1
                        // locked. A hole_id outside 1..m_stones.Length throws.
                        m_stones[d[i].hole_id - 1].spriteName = d[i].strone_data_id != 0 ? d[i].icon : string.Empty;

                        m_stones[d[i].hole_id - 1].transform.FindChild("lock").gameObject.SetActive(false);
                    }
                    m_value.text = "+" + data.em.m_curStrongLv;
                }
                else
                {
                    // Without an item, the node hides itself.
                    this.gameObject.SetActive(false);
                }
                break;
            //精炼
            case SmithOpenType.Baptize:
                if (data.im != null)
                {
                    // Items whose Param5 is 1 are hidden in this mode, and the return skips the
                    // rest of the method.
                    if (data.im.Param5 == 1)
                    {
                        this.gameObject.SetActive(false);
                        return;
                    }
                    // Baptize never calls Remind; Remind's Baptize case leaves the badge unchanged
                    // anyway.
                    m_strengRight.SetActive(true);
                    m_lock.SetActive(m_item.Bind == 1);
                    TextureManager.instance.ChangeSpriteByName(m_icon, data.im.Icon);
                    m_qua.spriteName = SingleInstance.SingleInstance<Helpers>.instance.GetQualityIconName(data.im.Quality);
                    m_value.text = "+" + data.em.m_curStrongLv;
                    var d = data.em.GetStone_Item_Info.OrderBy(p => p.hole_id).ToList();
                    for (int i = 0; i < m_stones.Length; i++)
                    {
                        m_stones[i].transform.FindChild("lock").gameObject.SetActive(true);
                        m_stones[i].spriteName = string.Empty;
                    }
                    for (int i = 0; i < d.Count; i++)
                    {
                        m_stones[d[i].hole_id - 1].spriteName = d[i].strone_data_id != 0 ? d[i].icon : string.Empty;

                        m_stones[d[i].hole_id - 1].transform.FindChild("lock").gameObject.SetActive(false);
                    }
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
                break;
            //镶嵌
            case SmithOpenType.Mosaic:
                if (data.im != null)
                {
                    // Mosaic shows the same layout as Strengthen; only the badge flag that Remind
                    // reads differs.
                    this.Remind();
                    m_strengRight.SetActive(true);
                    m_lock.SetActive(m_item.Bind == 1);
                    TextureManager.instance.ChangeSpriteByName(m_icon, data.im.Icon);
                    m_qua.spriteName = SingleInstance.SingleInstance<Helpers>.instance.GetQualityIconName(data.im.Quality);
                    var d = data.em.GetStone_Item_Info.OrderBy(p => p.hole_id).ToList();
                    for (int i = 0; i < m_stones.Length; i++)
                    {
                        m_stones[i].transform.FindChild("lock").gameObject.SetActive(true);
                        m_stones[i].spriteName = string.Empty;
                    }
                    for (int i = 0; i < d.Count; i++)
                    {
                        m_stones[d[i].hole_id - 1].spriteName = d[i].strone_data_id != 0 ? d[i].icon : string.Empty;

                        m_stones[d[i].hole_id - 1].transform.FindChild("lock").gameObject.SetActive(false);
                    }
                    m_value.text = "+" + data.em.m_curStrongLv;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
                break;

            //升星
            case SmithOpenType.RiseStar:
                if (data.im != null)
                {
                    // Equipment with no star definition for its EquipStartID is hidden.
                    if (SingleInstance.SingleInstance<Equip_starDefManager>.instance.GetDataByID(data.em.EquipStartID) == null)
                    {
                        this.gameObject.SetActive(false);
                        return;
                    }
                    this.Remind();
                    m_upStartRight.SetActive(true);
                    if (startQuality == null)
                    {
                        startQuality = m_upStartRight.GetComponent<UISprite>();
                    }
                    m_lock.SetActive(m_item.Bind == 1);
                    TextureManager.instance.ChangeSpriteByName(m_icon, data.im.Icon);
                    m_qua.spriteName = SingleInstance.SingleInstance<Helpers>.instance.GetQualityIconName(data.im.Quality);
                    var qua = string.Empty;
                    // EquipQuality values 0, 1 and 2 each pick their own sprite, and any other
                    // value leaves an empty sprite name. This mode leaves the gem holes as the
                    // previous call set them.
                    switch (data.em.EquipQuality)
                    {
                        case 0:
                            qua = "icon_yip";
                            break;
                        case 1:
                            qua = "icon_erp";
                            break;
                        case 2:
                            qua = "icon_sanp";
                            break;
                        default:
                            break;
                    }
                    startQuality.spriteName = qua;
                    m_value.text = "+" + data.em.m_curStrongLv;
                }
                else
                {
                    this.gameObject.SetActive(false);
                }
                break;
            default:
                // An unknown type only logs, so all markers stay hidden and the node's visibility
                // is unchanged.
                Debuger.LogError("Open type is ERROR!!!");
                break;
        }
    }

    /// <summary>
    /// The clicked object is sent as the event argument, so listeners can tell which node was
    /// chosen. m_type comes from the last SetNodeData call and holds the enum default before that.
    /// </summary>
    private void NodeCallBack(GameObject sender)
    {
        switch (m_type)
        {
            case SmithOpenType.Strengthen:
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipIntensifyChooseChange, sender);
                break;
            case SmithOpenType.Baptize:
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipBaptizeChooseChange, sender);
                break;
            case SmithOpenType.Mosaic:
                // 更改选中宝石操作，
                // 更改主页装备
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.GemInlayChooseChange, sender);
                break;
            case SmithOpenType.RiseStar:
                // 切换主页面
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipUpStartChooseChange, sender);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 检查是否可操作的装备，并给出提示
    /// </summary>
    private void Remind()
    {
        // Runs from SetNodeData and from the EquipIsCanUp event. Inactive nodes are skipped, so a
        // hidden node keeps its old badge state.
        if (this.gameObject.activeSelf)
        {
            switch (m_type)
            {
                case SmithOpenType.Strengthen:
                    m_isDao.gameObject.SetActive(m_equip.IsCanIncrease);
                    break;
                case SmithOpenType.Baptize:
                    break;
                case SmithOpenType.Mosaic:
                    // Mosaic and RiseStar leave the badge as it is when no equipment is bound.
                    if (m_equip != null)
                    {
                        m_isDao.gameObject.SetActive(m_equip.IsCanStoneUp);
                    }
                    break;
                case SmithOpenType.RiseStar:
                    if (m_equip != null)
                    {
                        m_isDao.gameObject.SetActive(m_equip.IsCanStartUp);
                    }
                    break;
                default:
                    break;
            }
        }
    }
}

/// <summary>
/// 强化数据
/// </summary>
public class SmithEquipNodeData
{
    public EquipMent em;
    public Item im;

    /// <summary>
    /// Item-only data leaves em null. SetNodeData can only take it with a null item, because every
    /// mode that shows an item reads em.
    /// </summary>
    public SmithEquipNodeData(Item item)
    {
        im = item;
    }
    /// <summary>
    /// The item comes from the equipment's m_Item through the chained constructor, and then the
    /// equipment itself is stored, so equip must not be null.
    /// </summary>
    public SmithEquipNodeData(EquipMent equip)
        : this(equip.m_Item)
    {
        em = equip;
    }
}
