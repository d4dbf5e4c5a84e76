/*
 * Shows one required material of a combining recipe: icon, quality frame, a needed-over-owned
 * count, display level and a bound lock, and opens an item tip on click. Set fills the slot and
 * enables clicks; setClose hides it and disables clicks.
 */
using UnityEngine;

public class SyntheticItem : MonoBehaviour
{

    #region mono

    void Awake()
    {
        UIEventListener.Get(this.gameObject).onClick = CallBack;
    }

    #endregion

    #region  properties

    [SerializeField]
    UISprite z_icon;

    [SerializeField]
    UISprite z_que;

    [SerializeField]
    GameObject z_lock;

    [SerializeField]
    UILabel z_num;

    [SerializeField]
    UILabel z_lv;

    [SerializeField]
    GameObject obj;

    Item item;


    /// <summary>
    /// Click tips are allowed only between Set and setClose.
    /// </summary>
    bool isCan = false;
    #endregion

    #region  funcs
    public void Set(Item item,int num,bool islock)
    {
        isCan = true;
        int havenum = 0;
        if (!islock)
        {
            //获取道具数量:包含绑定
            havenum = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItemNum(item.ItemID);
        }
        else
        {
            //获取道具数量:不包含绑定
            havenum = Helpers.GetPileNumber(item.ItemID);
        }
        
        this.item = item;
        this.obj.SetActive(true);
        z_icon.spriteName = item.Icon;
        z_que.spriteName = SingleInstance.SingleInstance<Helpers>.instance.GetQualityIconName(item.Quality);
        // The needed amount comes first. For example, needing 3 with 5 owned shows 3/5 in green,
        // and with 2 owned it shows 3/2 in red.
        z_num.text = num + "/" + havenum;
        ItemDef itemDef = SingleInstance.SingleInstance<ItemDefManager>.instance.GetDataByID(item.ItemID);
        // Level text 10113 is used only when the definition's show level is non-zero; 0 leaves the
        // label empty.
        z_lv.text = itemDef.m_item_showlevel == 0 ? string.Empty : string.Format(Helpers.Language(10113), itemDef.m_item_showlevel);
        z_num.color = num <= havenum ? Color.green : Color.red;
        if (item.Bind == 1)
        {
            z_lock.SetActive(true);
        }
        else
        {
            z_lock.SetActive(false);
        }
    }
    #endregion

    #region callback
    public void setClose()
    {
        this.isCan = false;
        this.obj.SetActive(false);
    }
    void CallBack(GameObject o)
    {
        if (isCan)
        {
            SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, item, false);
        }
    }
    #endregion
}
