/*
 * Shows the player's bag as pages of MaxEquipItem slots, filtered by category toggles, in an NGUI
 * panel. Start subscribes to bag events on the UIEventManager singleton, and OnDestroy removes
 * them. Start also builds the slot objects and sets the category, which triggers the first fill. A
 * drag on a box adds its horizontal delta to Moveoffe; on release SetPps turns the page if the
 * drag went far enough. RefPackageByTable reads items from the ItemManager and drops some while
 * the auction house or warehouse view is open. It then fills the slots from the page's start
 * index, locking any empty slot at or past CurGrid. Awake must create m_dic before Start's
 * coroutine fills it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class characterEquipPanel : MonoBehaviour
{
    //包裹字符串
    private const string BOX_NAME = "Box_";
    private const string PACKAG_NAME = "PackageItem_";

    private const string STRING_All = "icon_quanbu";
    private const string STRING_All1 = "icon_quanbu";
    private const string STRING_Equip = "icon_zhuangbei";
    private const string STRING_Equip1 = "icon_zhuangbei";
    private const string STRING_Gem = "icon_baoshi";
    private const string STRING_Gem1 = "icon_baoshi";
    private const string STRING_Prop = "icon_daoju";
    private const string STRING_Prop1 = "icon_daoju";
    private const string STRING_Mater = "icon_cailiao";
    private const string STRING_Mater1 = "icon_cailiao";

    /// <summary>
    /// MaxTable is the number of pages and MaxEquipItem the slots per page; a slot's global index
    /// is slot + (page - 1) * MaxEquipItem.
    /// </summary>
    private int MaxTable = 5;
    private int MaxEquipItem = 20;

    [SerializeField]
    private UIGrid m_Grid;

    [SerializeField]
    private GameObject m_Box;

    [SerializeField]
    private characterEquipItem m_EquipItem;

    [SerializeField]
    private SpringPosition m_SpringPosition = null;

    [SerializeField]
    private UIToggle[] m_tables;

    [SerializeField]
    private UIToggle m_AllItemBtn;
    [SerializeField]
    private UIToggle m_EquipItemBtn;
    [SerializeField]
    private UIToggle m_PropItemBtn;
    [SerializeField]
    private UIToggle m_MaterialItemBtn;
    [SerializeField]
    private UISprite m_AllItemUISprite;
    [SerializeField]
    private UISprite m_EquipItemUISprite;
    [SerializeField]
    private UISprite m_PropItemUISprite;
    [SerializeField]
    private UISprite m_MaterialItemUISprite;
    [SerializeField]
    private GameObject m_Top;
    [SerializeField]
    private GameObject m_leftArrow;
    [SerializeField]
    private GameObject m_rightArrow;
    [SerializeField]
    private GameObject m_warehouse;


    /// <summary>
    /// 1-based page number; SetTableAndShow reads m_tables[m_CurrentTable - 1], so it must stay
    /// between 1 and m_tables.Length.
    /// </summary>
    private int m_CurrentTable = 1;

    private ITEM_TYPE m_CurrentType = ITEM_TYPE.EQUIP_ITEM;
    //表盘控件
    private float m_HoriSpring = 0.0f;
    /// <summary>
    /// Sum of horizontal drag deltas since the last press; its sign picks the paging direction and
    /// its size must reach 50 to turn a page.
    /// </summary>
    private float Moveoffe = 0.0f;

    private int m_OldPage = 1;
    //当前格子
    private int CurGrid = 1;

    private Vector3 m_StartSpringTable = Vector3.zero;


    [SerializeField]
    private int MaxPackageNum = 100;

    //包裹字典
    private Dictionary<int, characterEquipItem> m_dic = null;
    private GameObject[] m_BoxArray = null;
    private bool b_Init;

    //cakkback
    void Awake()
    {
        // Created in Awake so it exists before Start's coroutine adds slots and before
        // PackageListRef checks its Count.
        m_dic = new Dictionary<int, characterEquipItem>();
    }
    //unity start
    void Start()
    {
        m_BoxArray = new GameObject[MaxTable];
        m_SpringPosition = m_Grid.GetComponent<SpringPosition>();

        // Each subscription here has a matching RemoveEvent in OnDestroy; a new one needs both, or
        // the singleton keeps calling into a destroyed panel.
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.MainPlayerBagList, PackageListRef);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.MainPlayerBagRemove, PackageItemRemove);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<GameObject, Vector2>(UIEventEnum.MainPlayerItemDrag, BoxDragCallBack);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<GameObject, bool>(UIEventEnum.MainPlayerItemPress, BoxPressCallBack);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.UnlockPackage, UnlockBox);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<Item>(UIEventEnum.MainPlayerBagAdd, PackageItemAdd);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<Item>(UIEventEnum.MainPlayerBagChange, PackageItemChange);

        UIEventListener.Get(m_AllItemBtn.gameObject).onClick = AllItemCallBack;
        UIEventListener.Get(m_EquipItemBtn.gameObject).onClick = EquipItemCallBack;
        UIEventListener.Get(m_PropItemBtn.gameObject).onClick = PropItemCallBack;
        UIEventListener.Get(m_MaterialItemBtn.gameObject).onClick = MaterialItemCallBack;

        for (int i = 0; i < m_tables.Length; i++)
        {
            // OnTableClick takes the page number from each tab's GameObject name, so the tabs must
            // be named with an underscore and a number.
            UIEventListener.Get(m_tables[i].gameObject).onClick = OnTableClick;
        }

        m_HoriSpring = m_Grid.cellWidth;
        CurGrid = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_items.CurGridNum;
        // Replaces any value set in the inspector with Helpers.MAX_PACKAGE.
        MaxPackageNum = Helpers.MAX_PACKAGE;

        //创建箱体
        StartCoroutine(NewInitBox());

        //切换类别
        AllItemCallBack(m_AllItemBtn.gameObject);
        RefArrow();

        // OnShow resets the page only after this flag is set, so a show before Start leaves that
        // reset to Start.
        b_Init = true;
    }

    //unity destroy
    void OnDestroy()
    {

        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.MainPlayerBagList, PackageListRef);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.MainPlayerBagRemove, PackageItemRemove);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.UnlockPackage, UnlockBox);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<Item>(UIEventEnum.MainPlayerBagAdd, PackageItemAdd);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<Item>(UIEventEnum.MainPlayerBagChange, PackageItemChange);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<GameObject, Vector2>(UIEventEnum.MainPlayerItemDrag, BoxDragCallBack);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<GameObject, bool>(UIEventEnum.MainPlayerItemPress, BoxPressCallBack);

        b_Init = false;
    }

    void FixedUpdate()
    {
        // Pins the grid to m_gridPrefactPos on every physics step, so dragging never moves it;
        // pages change by refilling the same slots.
        if (gameObject.activeInHierarchy)
            m_Grid.transform.localPosition = m_gridPrefactPos;
    }

    //event call back
    public void ResolveCallBack()
    {
    }

    public void SellCallBack()
    {
    }

    /// <summary>
    /// Fixed grid position used by both InitBox and FixedUpdate.
    /// </summary>
    Vector3 m_gridPrefactPos = new Vector3(-252, 176.7f);
    /// <summary>
    /// 设置显示类型
    /// </summary>
    /// <param name="_type"></param>
    public void OnShow( PackageLeftMenu _type)
    {
        transform.localPosition = Vector3.zero;
        // Stores the active left menu on the Helpers singleton.
        SingleInstance.SingleInstance<Helpers>.instance.CURRENT_PACKAGELEFT = _type;
        switch (_type)
        {
            case PackageLeftMenu.Menu_Character:
                m_Top.SetActive(true);
                break;
            case PackageLeftMenu.Menu_Chat:
                m_Top.SetActive(false);
                break;
            case PackageLeftMenu.Menu_WHouse:
                m_Top.SetActive(true);
                break;
            case PackageLeftMenu.Menu_TurnItemIn:
                m_Top.SetActive(false);
                // The turn-in mode moves the panel and, if the parent has a UIPanel, broadcasts
                // that panel's depth with the TurnItemInOpenBag task event.
                transform.localPosition = new Vector3(-608,-98,-256);
                UIPanel uiPanel = transform.parent.GetComponent<UIPanel>();
                if (uiPanel != null)
                {
                    SingleInstance.SingleInstance<UITaskBroadcastEvent>.instance.OnEvent(TaskBroadcast.TurnItemInOpenBag, uiPanel.depth);
                }
                break;
        }
        if (b_Init)
        {
            m_CurrentTable = 1;
            SetTableAndShow();
        }
        NGUITools.SetActive(gameObject, true);
        // Every show switches back to the All category, which also refreshes the slots through
        // PackageListRef.
        AllItemCallBack(m_AllItemBtn.gameObject);
        RefArrow();
    }

    public void OnHide()
    {
         m_Top.SetActive(false);
        NGUITools.SetActive(gameObject, false);
    }


    IEnumerator NewInitBox()
    {
        InitBox();
        // Waits one frame after creating the slots before loading the bag list.
        yield return null;
        PackageListRef();
    }
    /// <summary>
    /// 解锁包裹
    /// </summary>
    /// <param name="_add"></param>
    void UnlockBox(int _add)
    {
        // The _add argument is not used; the unlocked count is re-read from the ItemManager and
        // the current page is redrawn, so the new lock states appear.
        CurGrid = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_items.CurGridNum;
        RefPackageByTable();
    }

    /// <summary>
    /// 界面显示格子
    /// </summary>
    void InitBox()
    {
        for (int i = 1; i <= 1; i++)
        {
            GameObject obj = Instantiate(m_Box) as GameObject;
            obj.transform.parent = m_Grid.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            // Boxes are named BOX_NAME plus the 1-based loop index.
            obj.name = string.Format("{0}{1}", BOX_NAME, i);
            obj.gameObject.SetActive(true);
            // Drag and press on a box feed Moveoffe and SetPps, the same as the MainPlayerItemDrag
            // and MainPlayerItemPress events.
            obj.GetComponent<UIEventListener>().onDrag += this.BoxDragCallBack;
            obj.GetComponent<UIEventListener>().onPress += this.BoxPressCallBack;
            // Creates the slots for page i inside this box.
            InitEquipItem(obj, i);

            m_BoxArray[i - 1] = obj;
            //第一个显示
            if (i.Equals(m_CurrentTable))
            {
                obj.SetActive(true);
            }
        }

        // Asks the grid to lay out its children again and restores the fixed position.
        m_Grid.repositionNow = true;
        m_Grid.transform.localPosition = m_gridPrefactPos;
    }

    /// <summary>
    /// 显示一屏20个格子
    /// </summary>
    /// <param name="box"></param>
    /// <param name="table"></param>
    void InitEquipItem(GameObject box, int table)
    {
        for (int i = 0; i < MaxEquipItem; i++)
        {
            // Global slot index, for example slot 3 of table 2 gives 3 + 1 * 20 = 23.
            int index = i + (table - 1) * MaxEquipItem;
            characterEquipItem equipItem = Instantiate(m_EquipItem) as characterEquipItem;
            equipItem.name = string.Format("{0}{1}", PACKAG_NAME, index);
            equipItem.transform.parent = box.transform;
            equipItem.transform.localPosition = Vector3.zero;
            equipItem.transform.localScale = Vector3.one;
            equipItem.gameObject.SetActive(true);
            //解锁
            if (index <= CurGrid - 1)
            {
                equipItem.Lock(false);
            }
            else
            {
                equipItem.Lock(true);
            }

            //缓存
            m_dic.Add(index, equipItem);
        }
        box.GetComponent<UIGrid>().repositionNow = true;
    }
    /// <summary>
    /// 设置表盘
    /// </summary>
    /// <param name="CurPage"></param>
    /// <param name="MaxPage"></param>
    void SetPps(ref int CurPage, int MaxPage)
    {
        // SetPps works on m_CurrentTable passed by ref, so SetTableAndShow and RefPackageByTable
        // below already see the new page.
        float speed = Mathf.Abs(Moveoffe);
        if (m_SpringPosition == null)
            return;

        // A drag shorter than 50 units in either direction counts as a tap and leaves the page
        // unchanged.
        if (speed < 50)
        {
            return;
        }
        // A leftward drag (negative sum) moves forward; for example -80 on page 2 of 5 gives page
        // 3, while on page 5 the page stays at 5 after clamping.
        if (Moveoffe < 0)
        {
            CurPage = CurPage + 1;
            if (CurPage > MaxPage)
            {
                CurPage = MaxPage;
            }
        }
        else
        {
            CurPage = CurPage - 1;
            if (CurPage < 1)
            {
                CurPage = 1;
            }
        }
        SetTableAndShow();
        RefPackageByTable();
        RefArrow();
    }

    void OnTableClick(GameObject sender)
    {
        // For example a tab named Table_3 gives 3; int.Parse throws if the part after the first
        // underscore is not an integer.
        string[] str = sender.name.Split('_');
        int id = int.Parse(str[1]);
        // Keeps the previous page before switching.
        m_OldPage = m_CurrentTable;
        m_CurrentTable = id;
        SetTableAndShow();
        RefPackageByTable();
        RefArrow();
    }

    /// <summary>
    /// 左右箭头
    /// </summary>
    void RefArrow()
    {
        if (m_leftArrow == null || m_rightArrow == null)
            return;
        // The left arrow hides on the first page and the right arrow on page MaxTable.
        m_leftArrow.SetActive(m_CurrentTable != 1);
        m_rightArrow.SetActive(m_CurrentTable != MaxTable);
    }

    /// <summary>
    /// Hides the active sprite of every tab with alpha 0, then shows only the current tab's sprite.
    /// </summary>
    void SetTableAndShow()
    {
        UIWidget uiWidget = null;
        for (int i = 0; i < m_tables.Length; i++)
        {
            uiWidget = m_tables[i].activeSprite;
            if (uiWidget != null)
            {
                uiWidget.alpha = 0;
            }
        }
        uiWidget = m_tables[m_CurrentTable - 1].activeSprite;
        if (uiWidget != null)
        {
            uiWidget.alpha = 1;
        }
    }

    /// <summary>
    /// Keeps a window of boxes active around the current page: page 1 shows indices 0 and 1, the
    /// last page shows the last two, and page 3 of 5 shows indices 1, 2 and 3.
    /// </summary>
    void BeginTableShow()
    {
        for (int i = 0; i < m_BoxArray.Length; i++)
        {
            if (m_CurrentTable.Equals(1)) //第一个显示0和1
            {
                if (i == 0 || i == 1)
                    m_BoxArray[i].SetActive(true);
                else
                    m_BoxArray[i].SetActive(false);
                continue;
            }
            if (m_CurrentTable.Equals(MaxTable)) //最后一个 显示3和4
            {

                if (i == (MaxTable - 1) || i == (MaxTable - 2))
                    m_BoxArray[i].SetActive(true);
                else
                    m_BoxArray[i].SetActive(false);
                continue;
            }
            //其他 current  和 前后
            if (i == (m_CurrentTable - 2) || i == (m_CurrentTable - 1) || i == m_CurrentTable)
                m_BoxArray[i].SetActive(true);
            else
                m_BoxArray[i].SetActive(false);
        }
    }

    #region box call back
    //容器拖曳后的记录位置
    void BoxDragCallBack(GameObject sender, Vector2 vec)
    {
        // Deltas add up over one press, so several small moves can reach the 50 unit threshold.
        Moveoffe += vec.x;
    }

    void BoxPressCallBack(GameObject sender, bool b)
    {
        if (b)//按下
        {
            // A new press starts a fresh drag sum.
            Moveoffe = 0;
        }
        else//松开
        {
            // Stores the page before SetPps so the page-turn sound plays only when the page
            // actually changed.
            m_OldPage = m_CurrentTable;
            SetPps(ref m_CurrentTable, MaxTable);
            if (m_OldPage != m_CurrentTable)
            {
                AudioPlayHelper.PlaySFX("bg_fanye");
            }
        }
    }
    #endregion

    /// <summary>
    /// Clears all four toggles and restores their default sprites, then turns on the toggle whose
    /// GameObject name matches and sets m_CurrentType; the four toggles therefore need distinct
    /// names.
    /// </summary>
    void SetToggleLabel(UIToggle toggle)
    {
        m_AllItemBtn.Set(false);
        m_EquipItemBtn.Set(false);
        m_MaterialItemBtn.Set(false);
        m_PropItemBtn.Set(false);

        m_AllItemUISprite.spriteName = STRING_All;
        m_EquipItemUISprite.spriteName = STRING_Equip;
        m_MaterialItemUISprite.spriteName = STRING_Prop;
        m_PropItemUISprite.spriteName = STRING_Gem;

        m_AllItemUISprite.MakePixelPerfect();
        m_EquipItemUISprite.MakePixelPerfect();
        m_MaterialItemUISprite.MakePixelPerfect();
        m_PropItemUISprite.MakePixelPerfect();

        if (toggle.name.Equals(m_AllItemBtn.name))
        {
            m_AllItemBtn.Set(true);
            m_AllItemUISprite.spriteName = STRING_All1;
            m_CurrentType = ITEM_TYPE.ALL_ITEM;
        }
        else if (toggle.name.Equals(m_EquipItemBtn.name))
        {
            m_EquipItemBtn.Set(true);
            m_EquipItemUISprite.spriteName = STRING_Equip1;
            m_CurrentType = ITEM_TYPE.EQUIP_ITEM;
        }
        else if (toggle.name.Equals(m_MaterialItemBtn.name))
        {
            m_MaterialItemBtn.Set(true);
            m_MaterialItemUISprite.spriteName = STRING_Prop1;
            // The material toggle selects EXPEND_ITEM, which RefPackageByTable handles in its
            // final fallthrough branch.
            m_CurrentType = ITEM_TYPE.EXPEND_ITEM;
        }
        else if (toggle.name.Equals(m_PropItemBtn.name))
        {
            m_PropItemBtn.Set(true);
            m_PropItemUISprite.spriteName = STRING_Gem1;
            m_CurrentType = ITEM_TYPE.GEM_ITEM;
        }

        // A category change always returns to page 1 and refills through PackageListRef.
        PackageListRef();
    }

    protected void AllItemCallBack(GameObject sender)
    {
       SetToggleLabel(m_AllItemBtn);
    }
    protected void EquipItemCallBack(GameObject sender)
    {
       SetToggleLabel(m_EquipItemBtn);
    }
    protected void PropItemCallBack(GameObject sender)
    {
       SetToggleLabel(m_PropItemBtn);
    }
    protected void MaterialItemCallBack(GameObject sender)
    {
      SetToggleLabel(m_MaterialItemBtn);
    }

    /// <summary>
    /// 刷新当前东西
    /// </summary>
    protected void PackageListRef()
    {

        // A full list refresh always returns to page 1.
        if (m_CurrentTable != 1)
        {
            m_CurrentTable = 1;
            SetTableAndShow();
        }
        // Does nothing until InitEquipItem has created slots.
        if (m_dic.Count <= 0)
            return;

        RefPackageByTable();

    }
    /// <summary>
    /// 刷新当前页码
    /// </summary>
    protected void RefPackageByTable()
    {
        // Inclusive index range of the current page, for example page 2 gives 20 to 39.
        int start = MaxEquipItem * (m_CurrentTable - 1);
        int end = MaxEquipItem * (m_CurrentTable) - 1;

        ItemManager pm = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_items;
        List<Item> list = new List<Item>();
        Dictionary<int, AuctionDef> dic = SingleInstance.SingleInstance<AuctionDefManager>.instance.data;
        if (m_CurrentType == ITEM_TYPE.ALL_ITEM)
        {
            // The All category passes two raw enum values to GetPackageTypeItem, not named
            // ITEM_TYPE members.
            list = pm.GetPackageTypeItem((ITEM_TYPE)100, (ITEM_TYPE)101);
            IUIPanel ui = SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIActionHouse>();
            // While the auction house UI is active, items with Bind 1, items with no AuctionDef
            // entry for their ItemID, and items with CanSele 0 are removed.
            if (ui != null && ui.GetGameObject().activeInHierarchy)
            {
                // Walks backward so that RemoveAt does not shift entries that have not been
                // checked yet.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i].Bind == 1 || !dic.ContainsKey(list[i].ItemID) || list[i].CanSele == 0)
                    {
                        list.RemoveAt(i);
                    }
                }
            }
            // With warehouse type 1 and the warehouse object active, items with Bind 0 are
            // removed.
            if (Helpers.globalVariable.m_warehouse_type.Equals(1) && m_warehouse != null && m_warehouse.activeInHierarchy)
            {
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i].Bind == 0)
                    {
                        list.RemoveAt(i);
                    }
                }
            }
            // m counts list positions from the page start, while slots are taken from the start of
            // m_dic's enumeration; the loop stops after end - start + 1 slots.
            int m = start;
            foreach (characterEquipItem i in m_dic.Values)
            {
                if (m > end)
                    break;
                // Slots past the end of the list are cleared; with CurGrid 30 on page 2, positions
                // 20 to 29 stay unlocked and 30 to 39 are locked.
                if (m >= list.Count)
                {
                    i.RemoveData();
                    if (m >= CurGrid)
                    {
                        i.Lock(true);
                    }
                    else
                    {
                        i.Lock(false);
                    }
                }
                else
                {
                    i.SetData(list[m]);
                }
                m++;
            }
            return;
        }


        // Same filtering and filling as the All branch, limited to equipment.
        if (m_CurrentType == ITEM_TYPE.EQUIP_ITEM)
        {
            list = pm.GetPackageTypeItem(ITEM_TYPE.EQUIP_ITEM);
            IUIPanel ui = SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIActionHouse>();
            if (ui != null && ui.GetGameObject().activeInHierarchy)
            {
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i].Bind == 1 || !dic.ContainsKey(list[i].ItemID) || list[i].CanSele == 0)
                    {
                        list.RemoveAt(i);
                    }
                }
            }
            if (Helpers.globalVariable.m_warehouse_type.Equals(1) && m_warehouse != null && m_warehouse.activeInHierarchy)
            {
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i].Bind == 0)
                    {
                        list.RemoveAt(i);
                    }
                }
            }
            int m = start;
            foreach (characterEquipItem i in m_dic.Values)
            {
                if (m > end)
                    break;
                if (m >= list.Count)
                {
                    i.RemoveData();
                    if (m >= CurGrid)
                    {
                        i.Lock(true);
                    }
                    else
                    {
                        i.Lock(false);
                    }
                }
                else
                {
                    i.SetData(list[m]);
                }
                m++;
            }
            return;
        }

        // Same filtering and filling, limited to gems.
        if (m_CurrentType == ITEM_TYPE.GEM_ITEM)
        {
            list = pm.GetPackageTypeItem(ITEM_TYPE.GEM_ITEM);
            IUIPanel ui = SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIActionHouse>();
            if (ui != null && ui.GetGameObject().activeInHierarchy)
            {
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i].Bind == 1 || !dic.ContainsKey(list[i].ItemID) || list[i].CanSele == 0)
                    {
                        list.RemoveAt(i);
                    }
                }
            }
            if (Helpers.globalVariable.m_warehouse_type.Equals(1) && m_warehouse != null && m_warehouse.activeInHierarchy)
            {
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i].Bind == 0)
                    {
                        list.RemoveAt(i);
                    }
                }
            }
            int m = start;
            foreach (characterEquipItem i in m_dic.Values)
            {
                if (m > end)
                    break;
                if (m >= list.Count)
                {
                    i.RemoveData();
                    if (m >= CurGrid)
                    {
                        i.Lock(true);
                    }
                    else
                    {
                        i.Lock(false);
                    }
                }
                else
                {
                    i.SetData(list[m]);
                }
                m++;
            }
            return;
        }

        // Any other category, including EXPEND_ITEM from the material toggle, asks for gems and
        // equipment together.
        list = pm.GetPackageTypeItem(ITEM_TYPE.GEM_ITEM, ITEM_TYPE.EQUIP_ITEM);
        IUIPanel uii = SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIActionHouse>();
        if (uii != null && uii.GetGameObject().activeInHierarchy)
        {
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i].Bind == 1 || !dic.ContainsKey(list[i].ItemID) || list[i].CanSele == 0)
                {
                    list.RemoveAt(i);
                }
            }
        }
         if (Helpers.globalVariable.m_warehouse_type.Equals(1) && m_warehouse != null && m_warehouse.activeInHierarchy)
         {
             for (int i = list.Count - 1; i >= 0; i--)
             {
                 if (list[i].Bind == 0)
                 {
                     list.RemoveAt(i);
                 }
             }
         }
        // Fills the page the same way as the branches above.
        int k = start;
        foreach (characterEquipItem i in m_dic.Values)
        {
            if (k > end)
                break;
            if (k >= list.Count)
            {
                i.RemoveData();

                if (k >= CurGrid)
                {
                    i.Lock(true);
                }
                else
                {
                    i.Lock(false);
                }
            }
            else
            {
                i.SetData(list[k]);
            }
            k++;
        }
    }

    /// <summary>
    /// Fills every slot in m_dic, not just one page. All places each item at its box position.
    /// Other categories pack matching items from slot 0 onward.
    /// </summary>
    protected void PackageItemList()
    {
        ItemManager pm = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_items;
        if (m_CurrentType == ITEM_TYPE.ALL_ITEM)
        {
            for (int i = 0; i < m_dic.Count; i++)
            {
                // Under All, slot i shows the item stored at box i, or is cleared if that box is
                // empty.
                if (pm.ContainsBoxHaveItem(i))
                {
                    m_dic[i].SetData(pm.GetItem(i));
                }
                else
                {
                    m_dic[i].RemoveData();
                }
            }
        }
        else
        {
            int current = 0;
            for (int i = 0; i < m_dic.Count; i++)
            {
                // Walks items by index up to ItemCount; EXPEND_ITEM also accepts gems and
                // DRUG_ITEM also accepts chests, and current counts the slots filled so far.
                if (i < pm.ItemCount) //按物品item遍历
                {
                    if(pm.GetDicItem(i).GetItemType == m_CurrentType
                                    || (m_CurrentType.Equals(ITEM_TYPE.EXPEND_ITEM) && pm.GetDicItem(i).GetItemType == ITEM_TYPE.GEM_ITEM)
                                    || (m_CurrentType.Equals(ITEM_TYPE.DRUG_ITEM) && pm.GetDicItem(i).GetItemType == ITEM_TYPE.CHEST_ITEM)) //如果是需要过滤的
                                    {
                                        m_dic[current++].SetData(pm.GetDicItem(i));
                                    }
                }
            }

            if (m_CurrentType != ITEM_TYPE.ALL_ITEM)
            {
                // Clears every slot from current up to the unlocked count, removing leftovers from
                // an earlier fill.
                for (int i = 0; i < SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_items.CurGridNum; i++)
                {
                    if (current == 0 && i >= current)
                    {
                        m_dic[i].RemoveData();
                    }
                    else if (i >= current)
                    {
                        m_dic[i].RemoveData(); 
                    }
                }
            }
        }
        //过滤后的数据 还是上锁
        for (int i = CurGrid; i < m_dic.Count; i++)
        {
            characterEquipItem charEquip = m_dic[i];
            charEquip.Lock(true);
        }
    }


    //删除 格子里的装备
    protected void PackageItemRemove(int _item)
    {

        // Clears each slot whose item sits at the given package position; the other slots keep
        // their places until the next refresh.
        foreach (characterEquipItem itm in m_dic.Values)
        {
            //还原状态
            if (itm.m_CurrentItem != null)
            {
                if (itm.m_CurrentItem.PackagePos.Equals(_item))
                {
                    itm.RemoveData();
                }
            }
        }
    }

    protected void PackageItemAdd(Item _item)
    {
        // An added item can change every position after it, so the whole current page is rebuilt.
        RefPackageByTable();
        RefArrow();
    }

    protected void PackageItemChange(Item _item)
    {
        // Updates in place only the slot whose item shares the changed item's PackagePos, clearing
        // it before SetData.
        foreach (characterEquipItem itm in m_dic.Values)
        {
            //还原状态
            if (itm.m_CurrentItem != null)
            {
                if (itm.m_CurrentItem.PackagePos.Equals(_item.PackagePos))
                {
                    itm.RemoveData();
                    itm.SetData(_item);
                }
            }
        }
    }
}
