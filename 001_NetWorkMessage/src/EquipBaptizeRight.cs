/*
 * Right panel of the baptize screen: a grid of equipment nodes from which the item to baptize is
 * picked. Eleven nodes are built once in Awake from the mBaptizeItem template. ShowEquipList fills
 * them from the player's equipment when the panel is enabled and whenever the left panel raises
 * EquipBaptizeRef. Choosing a node moves the mChoose highlight onto it and raises
 * EquipBaptizeItemChange for the left panel. If the grid has no children on enable,
 * EquipBaptizeRecaver clears the left panel instead.
 */
using UnityEngine;
using System.Collections.Generic;
using SingleInstance;

public class EquipBaptizeRight : MonoBehaviour
{
    private const string DEFTCHOOSE = "button_weixuanzhong";
    private const string CHOOSE = "button_xuanzhong";

    [SerializeField]
    protected UIGrid mGrid;
    [SerializeField]
    protected SmithEquipNode mBaptizeItem;

    [SerializeField]
    protected UILabel mCoin;

    [SerializeField]
    protected UILabel mGold;

    [SerializeField]
    protected GameObject mChoose;

    private EquipMent m_curEquipMent;
    private List<SmithEquipNode> m_list = new List<SmithEquipNode>();
    private List<SmithEquipNodeData> m_equipsDatas = new List<SmithEquipNodeData>();
    private int astrictCount = 1;

    void Awake()
    {
        UIEventManager.instance.AddEvent<GameObject>(UIEventEnum.EquipBaptizeChooseChange, EquipBaptizeChooseChange);
        UIEventManager.instance.AddEvent(UIEventEnum.EquipBaptizeRef, ShowEquipList);
        InitBox();
    }

    void Start()
    {
    }

    void OnEnable()
    {

        ShowEquipList();
        mChoose.SetActive(false);
        mGrid.repositionNow = true;


        // Picks the first grid child. If that node has no item, EquipBaptizeChooseChange only
        // hides the highlight and raises nothing.
        if (mGrid.GetChildList().Count > 0)
        {
            EquipBaptizeChooseChange(mGrid.GetChild(0).gameObject);
        }
        else
        {
            UIEventManager.instance.OnEvent(UIEventEnum.EquipBaptizeRecaver);
        }
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<GameObject>(UIEventEnum.EquipBaptizeChooseChange, EquipBaptizeChooseChange);
        UIEventManager.instance.RemoveEvent(UIEventEnum.EquipBaptizeRef, ShowEquipList);
    }

    void InitBox()
    {
        // The node count is fixed at 11, and ShowEquipList fills only as many nodes as there are
        // entries.
        for (int i = 0; i < 11; ++i)
        {
            SmithEquipNode tempBox = Instantiate(mBaptizeItem) as SmithEquipNode;
            tempBox.gameObject.SetActive(true);
            tempBox.transform.parent = mGrid.transform;
            tempBox.transform.localPosition = Vector3.zero;
            tempBox.transform.localScale = Vector3.one;
            m_list.Add(tempBox);
        }

        mGrid.repositionNow = true;
    }

    /// <summary>
    /// Skips equipment whose m_index is 11, sorts the rest with Helpers.Instance.SortEquipment, and
    /// fills the nodes in order. Nodes past the list length are neither hidden nor cleared here, so
    /// they keep their earlier state. The grid is repositioned only while it is active in the
    /// hierarchy.
    /// </summary>
    void ShowEquipList()
    {
        m_equipsDatas.Clear();
        EquipMent[] equips = SingleInstance<GameGlobalData>.instance.playerData.m_equips.m_equips;
        foreach (EquipMent e in equips)
        {
            if (e.m_index != 11)
            {
                m_equipsDatas.Add(new SmithEquipNodeData(e));
            }
        }
        m_equipsDatas = Helpers.Instance.SortEquipment(m_equipsDatas);
        for (int i = 0; i < m_list.Count; ++i)
        {
            if (i < m_equipsDatas.Count)
            {
                m_list[i].gameObject.SetActive(true);
                m_list[i].SetNodeData(m_equipsDatas[i], SmithOpenType.Baptize);
            }

        }
        if (mGrid.gameObject.activeInHierarchy)
        {
            mGrid.Reposition();
            mGrid.repositionNow = true;
        }
        return;
    }

    /// <summary>
    /// Orders items whose ID is in Helpers.instance.equipNum ahead of those that are not. Two items
    /// that are both in it are ordered by Equipment, then Quality, then ItemID, each descending.
    /// Two items that are both outside it compare as 0. For example, two such items with equal
    /// Equipment and Quality 5 and 3 put the 5 first.
    /// </summary>
    int Comparison(Item t0, Item t1)
    {
        int intResult = 0;
        if (Helpers.instance.equipNum.Contains(t1.ID) && !Helpers.instance.equipNum.Contains(t0.ID))
        {
            intResult = 1;
        }
        else if (!Helpers.instance.equipNum.Contains(t1.ID) && Helpers.instance.equipNum.Contains(t0.ID))
        {
            intResult = -1;
        }
        if (Helpers.instance.equipNum.Contains(t1.ID) && Helpers.instance.equipNum.Contains(t0.ID))
        {
            if (t0.Equipment != t1.Equipment)
            {
                return t1.Equipment.CompareTo(t0.Equipment);
            }
            else if (t0.Quality != t1.Quality)
            {
                return t1.Quality.CompareTo(t0.Quality);
            }
            else if (t0.ItemID != t1.ItemID)
            {
                return t1.ItemID.CompareTo(t0.ItemID);
            }
        }
        return intResult;
    }

    /// <summary>
    /// Senders without a SmithEquipNode, or whose node has no item, only hide the highlight.
    /// Otherwise the highlight is reparented to the node's origin, and the node's m_equip is sent
    /// to EquipBaptizeLeft.EquipBaptizeItemChang.
    /// </summary>
    void EquipBaptizeChooseChange(GameObject sender)
    {
        if (sender == null || sender.GetComponent<SmithEquipNode>() == null || sender.GetComponent<SmithEquipNode>().m_item == null)
        {
            mChoose.SetActive(false);
            return;
        }
        mChoose.SetActive(true);

        mChoose.transform.parent = sender.transform;
        mChoose.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        mChoose.transform.localScale = Vector3.one;
        UIEventManager.instance.OnEvent<EquipMent>(UIEventEnum.EquipBaptizeItemChange, sender.GetComponent<SmithEquipNode>().m_equip);
    }
}
