/*
 * A single cell in the donation grid. SetData shows an Item's icon, quality frame and equipment
 * level, or blanks the cell when given null. A click on a filled cell raises
 * Guild_House_Donate_Item with the cell itself, so the panel can read m_item.
 */
using SingleInstance;
using UnityEngine;

/// <summary>
/// 捐赠物品控制脚本
/// </summary>
public class donateItem : MonoBehaviour
{
    [SerializeField]
    private UISprite m_icon;        //物品icon
    [SerializeField]
    private UISprite m_qua;         //物品边框
    [SerializeField]
    private UILabel m_strangLevel;  //强化登记
    [SerializeField]
    private UILabel m_level;        //等级底部
    [SerializeField]
    private UILabel m_levelLabel;   //等级

    public Item m_item;             //物品对象

    #region MonoBehaviour

    void Start()
    {
        // Assignment replaces any click handler already on this object.
        UIEventListener.Get(this.gameObject).onClick = ItemCallBack;
        m_strangLevel.gameObject.SetActive(false);
    }

    #endregion

    #region Public

    /// <summary>
    /// 设置物品信息
    /// </summary>
    /// <param name="_item"></param>
    public void SetData(Item _item)
    {
        // A null item empties the cell and hides the level row; m_item becomes null, so clicks are
        // ignored.
        if (_item == null)
        {
            m_item = _item;
            m_icon.spriteName = string.Empty;
            m_qua.spriteName = string.Empty;
            m_level.gameObject.SetActive(false);
            m_levelLabel.text = string.Empty;
            return;
        }
        m_item = _item;
        this.m_icon.spriteName = m_item.Icon;
        this.m_qua.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(_item.Quality);
        this.m_level.gameObject.SetActive(true);
        this.m_levelLabel.text = m_item.EquipLevel.ToString();
    }

    #endregion

    #region Private
    /// <summary>
    /// 物品回调
    /// </summary>
    /// <param name="sender"></param>
    private void ItemCallBack(GameObject sender)
    {
        if (m_item == null) return;
        //发送设置左侧咨询物品
        SingleInstance<UIEventManager>.instance.OnEvent<donateItem>(UIEventEnum.Guild_House_Donate_Item, this);
    }

    #endregion
}  
