/*
 * Drives a warehouse panel that shows the player's warehouse items in pages of 20 slot views,
 * switched by horizontal swipes and reflected in tab toggles. Start subscribes handlers to
 * UIEventManager for list refresh, add, remove, change, drag and press events, and OnDestroy
 * removes the same set. OnShow builds the slots on first use through a coroutine, after which
 * RefPackageByTable copies the current page of ItemManager.WarehouseItems into those reused slots.
 * Drag deltas accumulate in Moveoffe and are judged on release to change page. A sort request sent
 * to the server starts a ten-second cooldown on the sort button.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using System.Collections;
using ProtoNetWorkMessage;
using SingleInstance;

public class characterWHousePanel : MonoBehaviour
{
	
	#region 常量
	private const string BOX_NAME = "Box_";		
	private const string PACKAG_NAME = "PackageItem_";		
	#endregion
    [SerializeField]
    GameObject m_tips;
	[SerializeField]
    private UIGrid m_Grid;
    [SerializeField]
    private GameObject m_Box;
    [SerializeField]
    private characterWHouseItem m_EquipItem;     
    [SerializeField]
    private SpringPosition m_SpringPosition;      

    [SerializeField]
    private UIToggle[] m_tables;

    [SerializeField]
    private UILabel m_Num;

    [SerializeField]
    private GameObject Character;

    [SerializeField]
    private UIButton m_SortBtn;

    [SerializeField]
    private UILabel m_SortLabel;

    [SerializeField]
    private GameObject m_functionItem;

    private float m_HoriSpring;
    /// <summary>
    /// Horizontal drag distance summed since the last press; its sign picks the page direction and
    /// its size must reach 50 to count as a swipe.
    /// </summary>
    private float Moveoffe;
    /// <summary>
    /// Number of unlocked slots, read once in Start; slot positions at or above it are shown
    /// locked.
    /// </summary>
    private int CurGrid;
    private Vector3 m_StartSpringTable;
	/// <summary>
	/// Maps an absolute slot position to its slot view; empty until InitBox runs, which OnShow and
	/// PackageListRef use as the "not built yet" test.
	/// </summary>
	private Dictionary<int, characterWHouseItem> m_dic;
    private int MaxTable = 5;
    /// <summary>
    /// Slots per page, used both to lay out a box and to turn a page number into an item index
    /// range.
    /// </summary>
    private int MaxEquipItem = 20;
    /// <summary>
    /// One-based page number; SetTableAndShow indexes m_tables with it minus one, so it must stay
    /// within 1..m_tables.Length.
    /// </summary>
    private int m_CurrentTable = 1;
    private int m_OldPage = 1;
    [SerializeField]
    private int MaxPackageNum = 100;
	private GameObject[] m_BoxArray;

    private ITEM_TYPE m_CurrentType = ITEM_TYPE.EQUIP_ITEM;
    private bool b_Init;


    /// <summary>
    /// ChangeOk and time form the sort cooldown: ChangeOk blocks repeat requests and time counts
    /// the seconds left.
    /// </summary>
    private bool ChangeOk = true;
    private int time = 10;

	#region Unity - Lifecircle

    void Awake()
    {
        m_dic = new Dictionary<int, characterWHouseItem>();
		m_BoxArray = new GameObject[MaxTable];
    }

    // Use this for initialization
    void Start()
    {
        m_SpringPosition = m_Grid.GetComponent<SpringPosition>();
        // Each subscription here must be mirrored in OnDestroy so the event manager stops calling
        // into a destroyed panel.
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.WHouseBagList, PackageListRef);   
      
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.WHouseBagRemove, PackageItemRemove);		
        SingleInstance<UIEventManager>.instance.AddEvent<GameObject, Vector2>(UIEventEnum.WHouseItemDrag, BoxDragCallBack);
        SingleInstance<UIEventManager>.instance.AddEvent<GameObject, bool>(UIEventEnum.WHouseItemPress, BoxPressCallBack);
        SingleInstance<UIEventManager>.instance.AddEvent<Item>(UIEventEnum.WHouseBagChange, PackageItemChange);	         
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.UnlockPackage, UnlockBox);
        SingleInstance<UIEventManager>.instance.AddEvent<Item>(UIEventEnum.WHouseBagAdd, PackageItemAdd);	        
               
        m_HoriSpring = m_Grid.cellWidth;       
        CurGrid = SingleInstance<GameGlobalData>.instance.playerData.m_items.CurBoxNum;  
        MaxPackageNum = Helpers.MAX_PACKAGE; 
        // Shows stored items against capacity, for example "12/45" for 12 items in 45 slots; the
        // remove and add handlers rebuild the same text.
        m_Num.text = SingleInstance<GameGlobalData>.instance.playerData.m_items.WarehouseItems.Count + "/" + SingleInstance<GameGlobalData>.instance.playerData.m_items.CurBoxNum;
        // OnShow only resets to page 1 once this flag is set, so a show before Start keeps
        // whatever page was current.
        b_Init = true;

        m_tips.GetComponent<UILabel>().text = SingleInstance<LanguageManager>.instance.GetValueById(920701);
    }

    void OnDestroy()
    {
        // The function item is hidden while this panel is enabled and shown again when it is
        // disabled or destroyed.
        m_functionItem.SetActive(true);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.WHouseBagList, PackageListRef);       
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.WHouseBagRemove, PackageItemRemove);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.UnlockPackage, UnlockBox);
        SingleInstance<UIEventManager>.instance.RemoveEvent<Item>(UIEventEnum.WHouseBagAdd, PackageItemAdd);	      
        SingleInstance<UIEventManager>.instance.RemoveEvent<GameObject, Vector2>(UIEventEnum.WHouseItemDrag, BoxDragCallBack);
        SingleInstance<UIEventManager>.instance.RemoveEvent<GameObject, bool>(UIEventEnum.WHouseItemPress, BoxPressCallBack);        
        SingleInstance<UIEventManager>.instance.RemoveEvent<Item>(UIEventEnum.WHouseBagChange, PackageItemChange);	               
        b_Init = false;        
    }

    void OnEnable()
    {
        m_functionItem.SetActive(false);
    }

    void OnDisable()
    {
        m_functionItem.SetActive(true);
    }
	#endregion

	#region Public
    //显示
    public void OnShow()
    {
        Character.SetActive(false);       
        NGUITools.SetActive(this.gameObject, true);
        // Return to the first page and its tab each time the panel reopens after initialization.
        if (b_Init)
        {
            m_tips.SetActive(Helpers.globalVariable.m_warehouse_type.Equals(1));
            m_CurrentTable = 1;
            SetTableAndShow();
        }
        
        // Does nothing when the slots are not built yet, since it walks m_dic; the coroutine below
        // fills them a frame later.
        RefPackageByTable();
        SingleInstance<Helpers>.instance.CURRENT_PACKAGELEFT = PackageLeftMenu.Menu_WHouse;
		if(m_dic.Count <= 0)
		{
			StartCoroutine(NewInitBox());
		}

        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.MainPlayerBagList); 
    }

    public void OnHide()
    {
        SingleInstance<Helpers>.instance.CURRENT_PACKAGELEFT = PackageLeftMenu.Menu_Character;
        Character.SetActive(true);      
        NGUITools.SetActive(this.gameObject, false);      
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.MainPlayerBagList); 
    }

    public void SortBtnCallBack()
    {
        if (ChangeOk)
        {
            // Sort request type 2 is sent to the map server; the refreshed list is expected back
            // through the list event.
            c2gs_bag_sort gmsg = new c2gs_bag_sort();
            gmsg.type = 2;
            SingleInstance<MapServer>.instance.Send(gmsg, GameCode.cmd_c2gs_bag_sort);

            m_SortBtn.isEnabled = false;
            ChangeOk = false;

            m_SortLabel.text = time.ToString();
            m_SortLabel.color = Color.red;
            // Calls ChangeTime every second starting one second from now, so the label counts 10,
            // 9, ... until the button is re-enabled.
            InvokeRepeating("ChangeTime", 1, 1);
        }
    }
    #endregion

    #region Private
	IEnumerator NewInitBox()
	{
		InitBox();
		// Waits one frame after creating the slots before filling them, giving the grids a frame
		// to process their reposition request.
		yield return null;
		PackageListRef();
	}

    private void ChangeTime()
    {
        time--;
        // At zero the cooldown ends: the button is re-enabled, the counter resets to 10 for the
        // next sort, the label text and color are restored, and the repeat is cancelled.
        if (time <= 0)
        {
            m_SortBtn.isEnabled = true;
            ChangeOk = true;
            time = 10;
            m_SortLabel.text = SingleInstance<Helpers>.instance.GetLanguageString(800022);
            m_SortLabel.color = new Color(222f / 255f, 209f / 255f, 190f / 255f, 1);
            CancelInvoke("ChangeTime");
        }
        else
        {
            m_SortLabel.text = time.ToString();
        }
    }
    
    /// <summary>
    /// 解锁背包回调
    /// </summary>
    private void UnlockBox()
    {
    }

    private void InitBox()
    {
        // Builds a single box, box 1, holding slot positions 0..19; later pages reuse these same
        // slots with other data.
        for (int tot = 1; tot <= 1; tot++)
        {
            GameObject tag_Box = Instantiate(m_Box) as GameObject;
            tag_Box.transform.parent = m_Grid.transform;
            tag_Box.transform.localPosition = Vector3.zero;
            tag_Box.transform.localScale = Vector3.one;
            tag_Box.name = string.Format("{0}{1}", BOX_NAME, tot);
            tag_Box.gameObject.SetActive(true);
            tag_Box.GetComponent<UIEventListener>().onDrag += BoxDragCallBack;
            tag_Box.GetComponent<UIEventListener>().onPress += BoxPressCallBack;
            InitEquipItem(tag_Box, tot);
            // The array has MaxTable entries, so tot must stay between 1 and MaxTable.
            m_BoxArray[tot - 1] = tag_Box;
            if (tot.Equals(m_CurrentTable))
            {
                tag_Box.SetActive(true);
            }

        }
        m_Grid.repositionNow = true;
        
    }

    private void InitEquipItem(GameObject box, int table)
    {
        for (int index = 0; index < MaxEquipItem; index++)
        {
            // Absolute slot position; for table 1 it runs 0..19, for table 2 it would run 20..39.
            int pos = index + (table - 1) * MaxEquipItem;
            characterWHouseItem tag_item = Instantiate(m_EquipItem) as characterWHouseItem;
            tag_item.name = string.Format("{0}{1}", PACKAG_NAME, pos);
            tag_item.transform.parent = box.transform;
            tag_item.transform.localPosition = Vector3.zero;
            tag_item.transform.localScale = Vector3.one;
            tag_item.gameObject.SetActive(true);
            // With CurGrid 15, positions 0..14 unlock and 15..19 start locked.
            if (pos <= CurGrid - 1)
            {
                tag_item.Lock(false);
            }
            else
                tag_item.Lock(true);
            m_dic.Add(pos, tag_item);
        }
        box.GetComponent<UIGrid>().repositionNow = true;
    }
    /// <summary>
    /// 滑动后撞击目的
    /// </summary>
    /// <param name="CurPage"></param>
    /// <param name="MaxPage"></param>
    private void SetPps(ref int CurPage, int MaxPage)
    {
        float offset = Mathf.Abs(Moveoffe);
        if (m_SpringPosition == null)
            return;
        // Drags shorter than 50 units in either direction are ignored and leave the page
        // unchanged.
        if (offset < 50)
            return;
        // A negative offset (drag to the left) moves forward; going past MaxPage clamps and posts
        // a notice text instead.
        if (Moveoffe < 0)
        {
            CurPage = CurPage + 1;
            if (CurPage > MaxPage)
            {
                CurPage = MaxPage;
                SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(800021));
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
        // The tab and slot contents are refreshed even when the page was clamped and did not
        // change.
        SetTableAndShow();
        RefPackageByTable();
    }

    private void SetTableAndShow()
    {
        for (int index = 0; index < m_tables.Length; index++)
        {
            m_tables[index].Set(false);
        }
        m_tables[m_CurrentTable - 1].Set(true);
    }
    #endregion

	#region Input callback
    private void BoxDragCallBack(GameObject sender, Vector2 vec)
    {
        Moveoffe += vec.x;
    }

    private void BoxPressCallBack(GameObject sender, bool b)
    {
        if (b)
        {
            // A new press starts a fresh drag measurement; the release below judges the total.
            Moveoffe = 0f;
        }
        else
        {
            m_OldPage = m_CurrentTable;
            // The page count is CurBoxNum / 20 rounded up, and at least 1. For example, 45 slots
            // give 3 pages, so a partly filled last page can be reached.
            SetPps(ref m_CurrentTable, Mathf.Max(1, (SingleInstance<GameGlobalData>.instance.playerData.m_items.CurBoxNum + MaxEquipItem - 1) / MaxEquipItem));         
            // The page sound plays only when the swipe really changed the page.
            if (m_OldPage != m_CurrentTable)
            {
                 AudioPlayHelper.PlaySFX("bg_fanye");
            }
        }
    }
    #endregion

	#region Callback
    protected void PackageListRef()
    {
        // A full list refresh always returns to page 1, updating the tabs only when the page
        // differs.
        if (m_CurrentTable != 1)
        {
            m_CurrentTable = 1;
            SetTableAndShow();
        }
        if (m_dic.Count <= 0)
        {
            return;
        }
        RefPackageByTable();
    }

    protected void RefPackageByTable()
    {        
        // Page 2 gives start 20 and end 39; the same slot views are filled with items 20..39.
        int start = (MaxEquipItem) * (m_CurrentTable - 1);
        int end = MaxEquipItem * m_CurrentTable - 1;
        ItemManager IM = SingleInstance<GameGlobalData>.instance.playerData.m_items;
        List<Item> Current = IM.WarehouseItems;

        int temp = start;

        // Walks the slot views in m_dic's enumeration order, assigning consecutive item indexes
        // and stopping after the page's last index.
        foreach (var item in m_dic.Values)
        {
            if (temp > end)
            {
                break;
            }
            // Slots past the last stored item are cleared and locked or unlocked depending on
            // whether their index reaches CurGrid.
            if (temp >= Current.Count)
            {
                item.RemoveData();
                if (temp >= CurGrid)
                {
                    item.Lock(true);
                }
                else
                {
                    item.Lock(false);
                }
            }
            else
            {
                item.SetData(Current[temp]);
            }
            temp++;
        }       
    }
	
    //删除物品
    protected void PackageItemRemove(int _item)
    {            
        // Only slots currently holding an item are compared, matched by PackagePos; any matching
        // slot is cleared.
        foreach (var item in m_dic.Values)
        {               
            if (item.m_CurrentItem != null)
            {
                if (item.m_CurrentItem.PackagePos.Equals(_item))
                {    
                    item.RemoveData();
                }
            }         
        }
        m_Num.text = SingleInstance<GameGlobalData>.instance.playerData.m_items.WarehouseItems.Count + "/" + SingleInstance<GameGlobalData>.instance.playerData.m_items.CurBoxNum;
    }

    //添加物品
    protected void PackageItemAdd(Item _item)
    {
        // The whole current page is redrawn because the new item may shift which items fall on it.
        RefPackageByTable();
        m_Num.text = SingleInstance<GameGlobalData>.instance.playerData.m_items.WarehouseItems.Count + "/" + SingleInstance<GameGlobalData>.instance.playerData.m_items.CurBoxNum;
    }

    protected void PackageItemChange(Item _item)
    {
        foreach (var item in m_dic.Values)
        {
            if (item.m_CurrentItem != null)
            {
                // The slot showing the item with the same PackagePos is cleared and then given the
                // updated item data.
                if (item.m_CurrentItem.PackagePos.Equals(_item.PackagePos))
                {
                    item.RemoveData();
                    item.SetData(_item);
                }
            }
        }
    }
	#endregion
	
}
