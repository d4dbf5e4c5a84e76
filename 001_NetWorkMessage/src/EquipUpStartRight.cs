/*
 * Builds the equipment list on the star-up screen and tracks which entry is selected. Awake
 * creates a fixed pool of BoxInitNum nodes once. ShowEquipList fills that pool from the player's
 * sorted worn equipment and runs on enable and on the refresh event. Selecting a node moves the
 * mChoose frame onto it and raises the item-change event with its equipment; the node is either
 * the first grid child on enable or one reported by the choose-change event.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipUpStartRight : MonoBehaviour
{
    //黑色选择框
    private const string DEFTCHOOSE = "button_weixuanzhong";
    //选中的粉框
    private const string CHOOSE = "button_xuanzhong";
    [SerializeField]
    protected UIGrid mGrid;
    [SerializeField]
    protected SmithEquipNode mStartItem;

    [SerializeField]
    protected GameObject mChoose;
    /// <summary>
    /// Filled once in InitBox; the nodes are reused on every refresh.
    /// </summary>
    private List<SmithEquipNode> mList = new List<SmithEquipNode>();
    private List<SmithEquipNodeData> m_equipsDatas = new List<SmithEquipNodeData>();
    private EquipMent m_curEquipMent;

    /// <summary>
    /// Size of the node pool, so equipment beyond this count is not displayed.
    /// </summary>
    private int BoxInitNum = 11;

    void Awake()
    {
        UIEventManager.instance.AddEvent<GameObject>(UIEventEnum.EquipUpStartChooseChange,EquipStartUpChooseChange);
        UIEventManager.instance.AddEvent(UIEventEnum.EquipUpStartRef, ShowEquipList);
        InitBox();
    }

    void Start()
    {
    }

    void OnEnable()
    {
        ShowEquipList();
        // The list is refreshed before selecting so the first grid child already holds current
        // data. Without a node, the reset event blanks the detail panel instead.
        mChoose.SetActive(false);
        mGrid.repositionNow = true;

        if (mGrid.GetComponentInChildren<SmithEquipNode>() != null)
        {
            EquipStartUpChooseChange(mGrid.GetChild(0).gameObject);
        }
        else
        {
            UIEventManager.instance.OnEvent(UIEventEnum.EquipUpStartRecaver);
        }

    }

    void Update()
    {
        
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<GameObject>(UIEventEnum.EquipUpStartChooseChange,EquipStartUpChooseChange);
        UIEventManager.instance.RemoveEvent(UIEventEnum.EquipUpStartRef, ShowEquipList);
    }

    void InitBox()
    {
        for (int i = 0; i < BoxInitNum; i++)
        {
            SmithEquipNode equipNode = Instantiate(mStartItem) as SmithEquipNode;
            equipNode.gameObject.SetActive(true);
            equipNode.transform.parent = mGrid.transform;
            equipNode.transform.localPosition = Vector3.zero;
            equipNode.transform.localScale = Vector3.one;
            mList.Add(equipNode);
        }
        mGrid.repositionNow = true;
    }

    //显示装备图片
    void ShowEquipList()
    {
        m_equipsDatas.Clear();
        //获取装备列表
        EquipMent[] equips = GameGlobalData.instance.playerData.m_equips.m_equips;
        foreach(EquipMent equip in equips)
        {
            // Entries whose m_index is 11 are left out of the list.
            if (equip.m_index != 11)
            {
                m_equipsDatas.Add(new SmithEquipNodeData(equip));
            }
        }

        m_equipsDatas = Helpers.Instance.SortEquipment(m_equipsDatas);

        //显示装备
        for (int i = 0; i < mList.Count; i++)
        {
            // Only the first m_equipsDatas.Count nodes are filled and activated; later nodes are
            // left as they were.
            if (i < m_equipsDatas.Count)
            {
                mList[i].gameObject.SetActive(true);
                mList[i].SetNodeData(m_equipsDatas[i], SmithOpenType.RiseStar);
            }
        }
        // Reposition runs only while the grid is active in the hierarchy, and repositionNow also
        // requests a later layout pass.
        if (mGrid.gameObject.activeInHierarchy)
        {
            mGrid.Reposition();
            mGrid.repositionNow = true;
        }
    }

    /// <summary>
    /// 排序
    /// </summary>
    /// <param name="t0"></param>
    /// <param name="t1"></param>
    /// <returns></returns>
    int Comparison(Item t0, Item t1)
    {//排序规则:优先选装备||装备部位||品质||Itemid
        // Items whose ID is in equipNum sort ahead of those that are not. When both are in it,
        // they are ordered by Equipment, then Quality, then ItemID, each descending, e.g. quality
        // 4 before 2. When neither is in it, the result is 0.
        int num = 0;

        if (SingleInstance.SingleInstance<Helpers>.instance.equipNum.Contains(t1.ID) && !SingleInstance.SingleInstance<Helpers>.instance.equipNum.Contains(t0.ID))
        {
            num = 1;
        }
        else if (!SingleInstance.SingleInstance<Helpers>.instance.equipNum.Contains(t1.ID) && SingleInstance.SingleInstance<Helpers>.instance.equipNum.Contains(t0.ID))
        {
            num = -1;
        }

        if (SingleInstance.SingleInstance<Helpers>.instance.equipNum.Contains(t1.ID) && SingleInstance.SingleInstance<Helpers>.instance.equipNum.Contains(t0.ID))
        {
            if (t0.Equipment != t1.Equipment)
                return t1.Equipment.CompareTo(t0.Equipment);

            if (t0.Quality != t1.Quality)
                return t1.Quality.CompareTo(t0.Quality);

            if (t0.ItemID != t1.ItemID)
                return t1.ItemID.CompareTo(t0.ItemID);
        }
        return num;

    }
    void Recaver()
    {
        ShowEquipList();
    }

    /// <summary>
    /// 装备品改变
    /// </summary>
    /// <param name="sender"></param>
    void EquipStartUpChooseChange(GameObject sender)
    {
        // A null or non-node sender only hides the frame, leaving m_curEquipMent and the detail
        // panel unchanged.
        if (sender == null || sender.GetComponent<SmithEquipNode>() == null)
        {
            mChoose.SetActive(false);
        }
        else
        {
            m_curEquipMent = sender.GetComponent<SmithEquipNode>().m_equip;
            mChoose.SetActive(true);
            // The frame is re-parented to the node and reset to its origin and unit scale so it
            // sits over that node.
            mChoose.transform.parent = sender.transform;
            mChoose.transform.localPosition = Vector3.zero;
            mChoose.transform.localScale = Vector3.one;

            UIEventManager.instance.OnEvent<EquipMent>(UIEventEnum.EquipUpStartItemChange,m_curEquipMent);
        }
    }
}
