/*
 * One reward cell, filled either from an Item with a count or from a fashion definition id. The
 * Item overload also attaches ItemDragCallBackHandler to the cell's drag. That handler republishes
 * each drag as MainPlayerOpenDragRewordBox, so a paged reward view can turn pages even when the
 * drag starts on an item. OnDestroy detaches the handler again.
 */
using UnityEngine;
public class RewordItem : MonoBehaviour
{
    [SerializeField]
    UISprite _icon;
    [SerializeField]
    UISprite _qua;
    [SerializeField]
    UILabel _name;
    [SerializeField]
    GameObject _Lock;
    [SerializeField]
    UILabel _num;


    /// <summary>
    /// 设置物品的内容
    /// </summary>
    /// <param name="item">物品</param>
    /// <param name="count">数量</param>
    public void SetItem(Item item, int count)
    {
        //UI修改
        SingleInstance.SingleInstance<Helpers>.instance.GetStringByQuality(item.Name, item.Quality, _name);
		_num.text = count==0?"0":count.ToString();

        _icon.spriteName = item.Icon;

        _qua.spriteName = SingleInstance.SingleInstance<Helpers>.instance.GetQualityIconName(item.Quality);
        // The lock is shown only when the item's bind value equals 1.
        if (item.Bind.Equals(1))
        {
            _Lock.SetActive(true);
        }
        else
        {
            _Lock.SetActive(false);
        }

        //启用拖拽事件
        UIEventListener.Get(this.gameObject).onDrag += ItemDragCallBackHandler;
    }
    public void SetItem(int freeStyleID)
    {
        FreestyleDef def = SingleInstance.SingleInstance<FreestyleDefManager>.Instance.GetDataByID(freeStyleID);
        if (def==null)
        {
            Debug.LogError("没有ID为" + freeStyleID + "的时装配置");
            // A missing fashion definition logs an error and leaves the cell's earlier contents
            // untouched.
            return;
        }
        string fashionName = string.Empty;
        // If the language lookup returns null, the name stays an empty string.
        if (SingleInstance.SingleInstance<LanguageManager>.Instance.GetValueById(def.m_name_id)!=null)
        {
            fashionName = SingleInstance.SingleInstance<LanguageManager>.Instance.GetValueById(def.m_name_id);
        }
        // When m_activation_icon is zero, the name is wrapped in a fixed colour tag instead of the
        // quality colour.
        _name.text = def.m_activation_icon != 0 ? SingleInstance.SingleInstance<Helpers>.Instance.GetStringByQuality(fashionName, def.m_quality) : "[696969]" + fashionName + "[-]";
        _qua.spriteName = SingleInstance.SingleInstance<Helpers>.instance.GetQualityIconName(def.m_quality);
        _icon.spriteName = def.m_icon_id;
        // A fashion entry always shows an amount of one.
        _num.text = "1";
    }
    void Start()
    {

    }
    void OnDestroy()
    {
        UIEventListener.Get(this.gameObject).onDrag -= ItemDragCallBackHandler;
    }
    /// <summary>
    /// 拖拽。动态显示item
    /// </summary>
    /// <param name="v"></param>
    void ItemDragCallBackHandler(GameObject sender, Vector2 v)
    {
        print("Drage");
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<GameObject, Vector2>(UIEventEnum.MainPlayerOpenDragRewordBox, sender, v);
    }
}
