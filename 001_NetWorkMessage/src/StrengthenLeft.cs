/*
 * Builds the equipment list for the strengthen screen and reports the selected entry. Awake
 * creates 11 reusable nodes, and RefEquipList fills them from the player's sorted worn equipment
 * on enable and on the refresh event. GoodClickCallBack moves the m_choose frame onto the chosen
 * node and raises the strengthen item-change event with its equipment. On enable the first grid
 * child is selected, or the reset event is raised when the grid has no children.
 */
using UnityEngine;
using System.Collections.Generic;

public class StrengthenLeft : MonoBehaviour {

    [SerializeField]
    private SmithEquipNode m_node;
    [SerializeField]
    private UIGrid m_grid;
    [SerializeField]
    private GameObject m_choose;
    private EquipMent m_curEquipMent;
    private List<SmithEquipNode> m_list = new List<SmithEquipNode>();
    private List<SmithEquipNodeData> m_equipsDatas = new List<SmithEquipNodeData>();

    void Awake()
    {
        UIEventManager.instance.AddEvent<GameObject>(UIEventEnum.EquipIntensifyChooseChange, GoodClickCallBack);
        UIEventManager.instance.AddEvent(UIEventEnum.EquipIntensifyRef, RefEquipList);
        Init();
    }

    void Start()
    {
    }

    void OnEnable()
    {
        RefEquipList();
        m_choose.SetActive(false);
        m_grid.repositionNow = true;
        // The check counts grid children rather than equipment entries, and when it passes, child
        // 0 becomes the selection.
        if (m_grid.GetChildList().Count > 0)
        {
            GoodClickCallBack(m_grid.GetChild(0).gameObject);
        }
        else
        {
            UIEventManager.instance.OnEvent(UIEventEnum.EquipIntensifyRecaver);
        }
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<GameObject>(UIEventEnum.EquipIntensifyChooseChange, GoodClickCallBack);
        UIEventManager.instance.RemoveEvent(UIEventEnum.EquipIntensifyRef, RefEquipList);
    }

    void Init()
    {
        // The pool size is fixed at 11, so equipment beyond that is not shown.
        for (int i = 0; i < 11; i++)
        {
            SmithEquipNode node = Instantiate(m_node) as SmithEquipNode;
            node.gameObject.SetActive(true);
            node.transform.parent = m_grid.transform;
            node.transform.localPosition = Vector3.zero;
            node.transform.localScale = Vector3.one;
            m_list.Add(node);
        }
        m_grid.repositionNow = true;
    }


    //显示装备图片
    void RefEquipList()
    {
        m_equipsDatas.Clear();
        //获取装备列表
        EquipMent[] equips = GameGlobalData.instance.playerData.m_equips.m_equips;
        foreach (EquipMent equip in equips)
        {
            // Entries whose m_index is 11 are excluded, as on the star-up list.
            if (equip.m_index != 11)
            {
                m_equipsDatas.Add(new SmithEquipNodeData(equip));
            }
        }

        m_equipsDatas = Helpers.Instance.SortEquipment(m_equipsDatas);

        //显示装备
        for (int i = 0; i < m_list.Count; i++)
        {
            if (i < m_equipsDatas.Count)
            {
                m_list[i].gameObject.SetActive(true);
                m_list[i].SetNodeData(m_equipsDatas[i], SmithOpenType.Strengthen);

            }
        }
        if (m_grid.gameObject.activeInHierarchy)
        {
            m_grid.Reposition();
            m_grid.repositionNow = true;
        }
    }


    /// <summary>
    /// 类型回调
    /// </summary>
    void GoodClickCallBack(GameObject go)
    {
        // Invalid senders hide the frame and return without raising the change event.
        if (go == null || go.GetComponent<SmithEquipNode>() == null)
        {
            m_choose.SetActive(false);
            return;
        }
        m_curEquipMent = go.GetComponent<SmithEquipNode>().m_equip;
        m_choose.SetActive(true);
        m_choose.transform.parent = go.transform;
        m_choose.transform.localPosition = Vector3.zero;
        m_choose.transform.localScale = Vector3.one;
        UIEventManager.instance.OnEvent<EquipMent>(UIEventEnum.EquipIntensifyItemChange, m_curEquipMent);
    }
}
