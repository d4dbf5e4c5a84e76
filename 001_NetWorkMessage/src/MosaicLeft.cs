/*
 * Builds the equipment list on the left of the gem inlay screen and tracks which equipment is
 * selected. BottonGemsData holds one stone's display data, filled from the StoneDefManager and
 * ItemDefManager records for its ID. MosaicLeft clones 11 nodes from a template into a grid once
 * in Awake and refills them from the player's sorted equipment on enable and on GemInlayEquipRef.
 * Selection moves the m_choose marker under the clicked node and raises GemInlayItemChange with
 * that node's equipment. When the grid has no children on enable, GemInlayItemRecaver is raised
 * instead.
 */
using MessageID = MessageDefineManager.MessageID;
using System.Collections.Generic;

using System;

/// <summary>
/// 包裹里的道具的显示的数据
/// </summary>
public class BottonGemsData
{
    /// <summary>
    /// 道具的ID
    /// </summary>
    public int ItemID;

    /// <summary>
    /// 道具的名字
    /// </summary>
    public string name;

    /// <summary>
    /// 道具的Icon
    /// </summary>
    public string Icon;

    /// <summary>
    /// 道具的使用等级
    /// </summary>
    public int UseLevel;

    /// <summary>
    /// 道具的品质
    /// </summary>
    public int qua;

    /// <summary>
    /// 道具的数量
    /// </summary>
    public int number;

    /// <summary>
    /// 道具镶嵌/合成需要的铜币
    /// </summary>
    public int coincost;

    /// <summary>
    /// 道具的描述
    /// </summary>
    public string des;
    /// <summary>
    /// 道具的属性数据
    /// </summary>
    public StoneDef stonedef;
    /// <summary>
    /// 排序
    /// </summary>
    public int order;

    /// <summary>
    /// 绑定
    /// </summary>
    public int bind;
    /// <summary>
    /// Leaves every field at its default value.
    /// </summary>
    public BottonGemsData()
    {

    }

    /// <summary>
    /// Takes cost, use level and description from the stone definition for Id, and the bag icon
    /// from the item definition with the same Id.
    /// </summary>
    public BottonGemsData(int Id, int num, int ord, int _bind)
    {
        ItemID = Id;
        number = num;
        order = ord;

        stonedef = SingleInstance.SingleInstance<StoneDefManager>.instance.GetDataByID(ItemID);
        coincost = stonedef.m_compose_coin;
        UseLevel = stonedef.m_level;
        des = stonedef.m_desc;

        Icon = SingleInstance.SingleInstance<ItemDefManager>.instance.GetDataByID(Id).m_bagicon;

        bind = _bind;

    }

}

public class MosaicLeft : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField]
    SmithEquipNode m_node;

    [UnityEngine.SerializeField]
    UIGrid m_grid;

    [UnityEngine.SerializeField]
    UnityEngine.GameObject m_choose;

    EquipMent m_curEquipMent;
    Item_Stone_Type CurrentType;
    /// <summary>
    /// The 11 node instances made by Init, reused by every refresh.
    /// </summary>
    List<SmithEquipNode> m_list = new List<SmithEquipNode>();
    /// <summary>
    /// Rebuilt from scratch on each ShowEquipList call.
    /// </summary>
    List<SmithEquipNodeData> m_equipsDatas = new List<SmithEquipNodeData>();


    /// <summary>
    /// The two handlers registered here are removed in OnDestroy, so the singleton event manager
    /// keeps no reference to a destroyed panel.
    /// </summary>
    void Awake()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.GemInlayEquipRef, ShowEquipList);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<UnityEngine.GameObject>(UIEventEnum.GemInlayChooseChange, EquipNodeOnClick);
        Init();
    }

    void Start()
    {

    }

    /// <summary>
    /// Refreshes first, so the child chosen below already shows the current equipment; the marker
    /// is hidden until a node is selected.
    /// </summary>
    void OnEnable()
    {
        ShowEquipList();
        m_choose.SetActive(false);
        m_grid.repositionNow = true;
        if (m_grid.GetChildList().Count > 0)
        {
            EquipNodeOnClick(m_grid.GetChild(0).gameObject);
        }
        else
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.GemInlayItemRecaver);
    }

    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.GemInlayEquipRef, ShowEquipList);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<UnityEngine.GameObject>(UIEventEnum.GemInlayChooseChange, EquipNodeOnClick);
    }

    void Init()
    {
        // A fixed count of 11 nodes is made once, and ShowEquipList fills each one.
        for (int i = 0; i < 11; i++)
        {
            // The serialized m_node is only a template, and the clones are what the grid shows.
            UnityEngine.GameObject go = UnityEngine.Object.Instantiate(m_node.gameObject) as UnityEngine.GameObject;
            go.SetActive(true);
            go.transform.parent = m_grid.transform;
            // Resets the local position and scale after reparenting, so each clone takes the
            // grid's scale and the grid then lays it out.
            go.transform.localPosition = UnityEngine.Vector3.zero;
            go.transform.localScale = UnityEngine.Vector3.one;
            var node = go.GetComponent<SmithEquipNode>();
            m_list.Add(node);

        }
        m_grid.repositionNow = true;
    }

    void ShowEquipList()
    {
        m_equipsDatas.Clear();

        var EquipMentsDatas = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_equips.m_equips;

        foreach (EquipMent tempdata in EquipMentsDatas)
        {
            // Equipment whose m_index is 11 is left out of the list.
            if (tempdata.m_index != 11)
            {
                m_equipsDatas.Add(new SmithEquipNodeData(tempdata));
            }
        }
        // Keeps the sorted list returned by the helper and drops the unsorted one.
        m_equipsDatas = m_equipsDatas = SingleInstance.SingleInstance<Helpers>.Instance.SortEquipment(m_equipsDatas);

        // Every node is filled by index, so the sorted list must hold at least one entry per node
        // or indexing past its end throws.
        for (int i = 0; i < m_list.Count; i++)
        {
            m_list[i].gameObject.SetActive(true);
            m_list[i].SetNodeData(m_equipsDatas[i], SmithOpenType.Mosaic);
        }
        // An immediate Reposition only happens while the grid is visible, and repositionNow asks
        // for another layout pass.
        if (m_grid.gameObject.activeInHierarchy)
        {
            m_grid.Reposition();
            m_grid.repositionNow = true;
        }
    }

    void EquipNodeOnClick(UnityEngine.GameObject sender)
    {
        // A null sender, or one without a SmithEquipNode, hides the marker and returns without
        // raising a change event.
        if (sender == null || sender.GetComponent<SmithEquipNode>() == null)
        {
            m_choose.SetActive(false);
            return;
        }
        m_curEquipMent = sender.GetComponent<SmithEquipNode>().m_equip;
        m_choose.SetActive(true);
        // Parenting the marker to the node keeps it on that node when the grid lays out again.
        m_choose.transform.parent = sender.transform;
        m_choose.transform.localPosition = UnityEngine.Vector3.zero;
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<EquipMent, bool>(UIEventEnum.GemInlayItemChange, m_curEquipMent, true);
    }
}
