/*
 * Shows one of the player's own auction listings as a row. SetData fills the icon, quality frame,
 * name, level, count, prices and expiry text, and stores the listing's id and prices for the panel
 * that owns the row. Clicking the row raises Auction_ShelfCheak with the row's GameObject so a
 * listener can select it. Clicking the icon opens a goods tips panel for the stored item.
 */
using UnityEngine;

public class ShelfGoodItem : MonoBehaviour {
    //UI
    [SerializeField]
    protected UISprite m_Icon;
    [SerializeField]
    protected UISprite m_Que;
    [SerializeField]
    protected UILabel m_Num;
    [SerializeField]
    protected UILabel m_name;
    [SerializeField]
    protected UILabel m_Level;

    [SerializeField]
    protected UILabel m_Unit;
    [SerializeField]
    protected UILabel m_Total;
    [SerializeField]
    protected UILabel m_Time;


    //other
    public int Unit { get; set; }
    public int Total { get; set; }
    /// <summary>
    /// ShelfPanel.DownShelfCallBack reads ID and Unit back to build the take-down request for the
    /// selected row.
    /// </summary>
    public long ID { get; set; }   
    /// <summary>
    /// This is set only when SetData gets a non-null item. The icon click does nothing while it is
    /// null.
    /// </summary>
    private Item m_CurrentItem;
    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(this.gameObject).onClick = GoodItemCallBack;
        UIEventListener.Get(m_Icon.gameObject).onClick = GoodIconCallBack;
    }
	
	// Update is called once per frame
	void Update () {
	   
	}
    /// <summary>
    /// 数据设置
    /// </summary>
    /// <param name="_item"></param>
    /// <param name="_unit"></param>
    /// <param name="_total"></param>
    /// <param name="_id"></param>
    /// <param name="_time"></param>
    public void SetData( Item _item, int _unit,int _total, long _id, int _time)
    {
        Unit = _unit;
        Total = _total;

        // Rows are reused, so with a null item the icon, labels and m_CurrentItem keep whatever an
        // earlier SetData set. Prices, ID and time below are always replaced.
        if (null!=_item)
        {
            m_CurrentItem = _item;
            m_Icon.spriteName = _item.Icon;
            m_Que.spriteName = SingleInstance.SingleInstance<Helpers>.instance.GetQualityIconName(_item.Quality);
            m_Level.text = _item.EquipLevel.ToString();
            m_name.text = SingleInstance.SingleInstance<Helpers>.instance.GetStringByQuality(_item.Name, _item.Quality, m_name);
            m_Num.text = m_CurrentItem.number.ToString();
        }

        m_Unit.text = Unit.ToString();
        m_Total.text = Total.ToString();
        ID = _id;
        m_Time.text = TimeShow(_time);
    }
    private void GoodItemCallBack(GameObject sender)
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<GameObject>(UIEventEnum.Auction_ShelfCheak,sender);
    }
    private void GoodIconCallBack(GameObject sender)
    {
        if (null!=m_CurrentItem)
        {
            SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, m_CurrentItem, false);
        }
    }
    private string TimeShow(int _time)
    {
        string str = string.Empty;
        // _time / 3600 is integer division before the float conversion, so the remainder is
        // dropped. For example, 7199 gives 1 and lands in the first bucket, while 7200 gives 2 and
        // lands in the second.
        float Num = _time / 3600;
        if (Num <= 1)
        {
            str = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(300071);
            return str;
        }
        else if (Num > 1 && Num <= 6)
        {
            str = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(300072);
            return str;
        }
        else if (Num > 6 && Num <= 12)
        {
            str = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(300073);
            return str;
        }
        else if (Num > 12 && Num <= 24)
        {
            str = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(300074);
            return str;       
        }
        else if (Num > 24 && Num <= 48)
        {
            str = SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(300075);
            return str;
        }
        // This is reached when the quotient exceeds 48, e.g. 180000 gives 50, and the time label
        // then gets an empty string.
        return str;
    }
}
