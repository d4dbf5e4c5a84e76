/*
 * One reward item slot. SetIcon fills the icon, count and quality frame and remembers the item id,
 * and a click opens the goods tip for that item.
 */
using SingleInstance;
using UnityEngine;

public class UICopyItem : MonoBehaviour
{
    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private UILabel m_number;
    [SerializeField]
    private UISprite m_qua;

    private int m_itemId;

    public void SetIcon(string name, int number, int qua, int itemId)
    {
        m_icon.spriteName = name;
        m_number.text = number.ToString();
        m_qua.spriteName = Helpers.instance.GetQualityIconName(qua);
        m_itemId = itemId;
    }

    public void ButtonOnClick()
    {
        // An id of 0, the value before SetIcon runs, makes the click do nothing.
        if (m_itemId != 0)
        {
            UIManager.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, new Item(m_itemId), false);
        }
    }
}
