/*
 * Shows rewards in one panel with two child views, a little one and a large one. Start begins
 * loading the panel's resource and subscribes the Item-and-count overload of OpenRewordPanel to
 * the open-reward-box event. When loading succeeds, InitMeshOver finds both views and shows any
 * fashion id that was requested early. The item and currency overloads add entries to two parallel
 * lists: entry i of the count list belongs to entry i of the item list. OpenLargePanel hands those
 * lists to the large view. CloseCallBack empties both views and lists, then closes the panel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UIRewordPanel : UIPanelBase<UIPanelControl,UIDataInfoBase>
{
    const string Name = "UIRewordPanel";
    [SerializeField]
    LargeReword _largeRewordPanel;//大物品开宝箱UI
    [SerializeField]
    LittleReword _littleRewordPanel;//开宝箱UI
    [SerializeField]
    GameObject _close;
    [SerializeField]
    bool m_init = false;
    [SerializeField]
    bool isShow = false;//是否已经显示

     [SerializeField]
    List<Item> _itemListData = new List<Item>(); //物品列表
     [SerializeField]
     List<int> _itemCountData = new List<int>(); //物品数量
    int m_fashionId; //加载完成前要显示的时装
    /// <summary>
    /// Maps an item-type code to a fixed Item. Keys 1 and 3 hold the same item id. A type that is
    /// not a key is logged and ignored by OpenRewordPanel(int, int).
    /// </summary>
    Dictionary<int, Item> _GlodDic = new Dictionary<int, Item>
    {
        { 1, new Item(80000001) },
        { 2, new Item(80000010) },
        { 3, new Item(80000001) },
        { 4, new Item(80000011) },
        { 5, new Item(80000180) },
        { 25, new Item(80000012) },
    };


    void Start()
    {
        base.name = Name;
        InitResource(Name, InitMeshOver);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<Item, int>(UIEventEnum.MainPlayerOpenRewordBox, OpenRewordPanel);//添加事件
    }

    void Update()
    {
    }

    /// <summary>
    /// 显示
    /// </summary>
    public override void Show(){
        base.Show();
        isShow = true;
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public override void Hide() { 
        base.Hide();
        isShow = false;
    }

    /// <summary>
    /// 初始化网格完成
    /// </summary>
    void InitMeshOver(bool b) {
        if (b)
        {
            Transform temp = transform.FindChild("UIRewordPanel(Clone)");//找到根结点
            _largeRewordPanel = temp.transform.FindChild("LargeRewordPanel").GetComponent<LargeReword>();//获取大宝箱UI
            _littleRewordPanel = temp.transform.FindChild("LittleReword").GetComponent<LittleReword>();//获取小宝箱UI

            // The flag has to be set before the replay below, or OpenRewordPanel(int) would return
            // at its guard. An id of 0 means no fashion id is waiting.
            m_init = true;
            if (m_fashionId != 0)
                OpenRewordPanel(m_fashionId);
        }
    }

    #region logic
    public void CloseCallBack()
    {
        // Views and lists are cleared before the panel closes, so the next reward starts from
        // empty lists. GameGlobalData.ImplementAction runs last, after the close request.
        _littleRewordPanel.DestoryAllChild();
        _largeRewordPanel.DestoryAllChild();
        _itemListData.Clear();
        _itemCountData.Clear();
        _largeRewordPanel.gameObject.SetActive(false);
        _littleRewordPanel.gameObject.SetActive(false); 
        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIRewordPanel>(PanelShowStyle.Nomal);
        SingleInstance.SingleInstance<GameGlobalData>.instance.ImplementAction();
    }

    /// <summary>
    /// 打开宝箱界面
    /// </summary>
    /// <param name="itemList"></param>
    public void OpenRewordPanel(Item itemList,int count)
    {
        CheckRef();
        _littleRewordPanel.gameObject.SetActive(true); 
        // The lists keep accumulating until CloseCallBack clears them. For example, the third call
        // gives a Count of 3, so the little view receives all three items and ShowAllItem(false)
        // is called. A fourth call skips OnOpenRewordBox and calls ShowAllItem(true).
        _itemListData.Add(itemList);
        _itemCountData.Add(count);
        if (_itemListData.Count <= 3)
        {
            _littleRewordPanel.OnOpenRewordBox(_itemListData, _itemCountData);
        }

        bool _multipleLord = _itemListData.Count <= 3 ? false : true;
        _littleRewordPanel.ShowAllItem(_multipleLord);
    }

    /// <summary>
    /// 打开寻宝界面
    /// </summary>
    /// <param name="freeStyleID"></param>
    public void OpenRewordPanel(int freeStyleID)
    {
        // Unlike the other overloads this skips CheckRef and the lists; before the view has loaded
        // only the id is kept, and InitMeshOver shows it.
        m_fashionId = freeStyleID;
        if (!m_init)
            return;
        _littleRewordPanel.gameObject.SetActive(true);
        _littleRewordPanel.OnFashionBox(freeStyleID);
        _littleRewordPanel.ShowAllItem(false);
    }

    /// <summary>
    /// 打开钻石金币奖励界面
    /// </summary>
    /// <param name="itemType"></param>
    /// <param name="count"></param>
    public void OpenRewordPanel(int itemType, int count)
    {
        CheckRef();
        // An unknown type returns before the view is activated or the lists change.
        if (!_GlodDic.ContainsKey(itemType))
        {
            Debug.LogError("没有此类型的金币!!");
            return;
        }
        _littleRewordPanel.gameObject.SetActive(true);
        _itemListData.Add(_GlodDic[itemType]);
        _itemCountData.Add(count);
        if (_itemListData.Count <= 3)
        {
            _littleRewordPanel.OnOpenRewordBox(_itemListData, _itemCountData);
        }

        bool _multipleLord = _itemListData.Count <= 3 ? false : true;
        _littleRewordPanel.ShowAllItem(_multipleLord);
    }


    /// <summary>
    /// 打开奖励界面大物品
    /// </summary>
    public void OpenLargePanel()
    {
        // Here the cutoff is Count >= 3, not the <= 3 used by the open overloads. With exactly
        // three items the large view shows and the little one hides. The large view receives the
        // lists whether or not it is active.
        _largeRewordPanel.gameObject.SetActive(_itemListData.Count >= 3);
        _littleRewordPanel.gameObject.SetActive(_itemListData.Count < 3);
        _largeRewordPanel.OnOpenRewordBox(_itemListData,_itemCountData);
    }
    #endregion

    /// <summary>
    /// Repeats InitMeshOver's child lookups, but only when either reference is null. This lets the
    /// item and currency overloads run before InitMeshOver has set the references.
    /// </summary>
    void CheckRef() {
        if (_largeRewordPanel == null || _littleRewordPanel == null) {
            Transform temp = transform.FindChild("UIRewordPanel(Clone)");//找到根结点
            _largeRewordPanel = temp.transform.FindChild("LargeRewordPanel").GetComponent<LargeReword>();//获取大宝箱UI
            _littleRewordPanel = temp.transform.FindChild("LittleReword").GetComponent<LittleReword>();//获取小宝箱UI
        }
    }

    /// <summary>
    /// 是否屏蔽
    /// </summary>
    public override bool IsShield()
    {
        return false;
    }

}
