using SingleInstance;
using UnityEngine;

public class UIGoodsTips : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    #region 成员变量

    private const string Name = "UIGoodsTips";
    private EquipGoodsTips m_equipGoods;
    private GameObject m_close;
    /// <summary>
    /// Becomes true once InitMeshOver has found the loaded panel; until then ShowGoodsTips only
    /// records its arguments so they can be replayed.
    /// </summary>
    private bool m_init;
    private Item m_localItem;
    private ShowGoodTipsType m_localType;
    private bool m_otherPlayerTips;

    #endregion

    #region Mono

    public UIGoodsTips()
    { }

    private void Start()
    {
        name = Name;
        InitResource(Name, InitMeshOver);
    }

    private void OnDestroy()
    {
        // Clears the ready flag so later ShowGoodsTips calls only cache their arguments.
        m_init = false;
    }

    public void ShowGoodsTips(ShowGoodTipsType _type, Item _item, bool otherPlayerTips = false)
    {
        m_localType = _type;
        m_localItem = _item;
        m_otherPlayerTips = otherPlayerTips;
        if (m_init)
        {
            m_equipGoods.ShowEquipGoodsTips(m_localType, m_localItem, m_otherPlayerTips);
        }
    }

    public void ShowGoodsTips(ShowGoodTipsType _type, EquipMent _ment, bool otherPlayerTips = false)
    {
        m_localType = _type;
        // Only the equipment's item is cached, so if loading is still pending, InitMeshOver
        // replays the request through the Item overload rather than the equipment one.
        m_localItem = _ment.m_Item;
        m_otherPlayerTips = otherPlayerTips;
        if (m_init)
        {
            m_equipGoods.ShowEquipGoodsTips(m_localType, _ment, m_otherPlayerTips);
        }
    }
    #endregion

    public override void Show()
    {
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
    }

    private void InitMeshOver(bool b)
    {
        // On a failed load nothing is bound and m_init stays false, so cached requests are never
        // shown.
        if (b)
        {
            m_equipGoods =
                transform.FindChild(string.Format("{0}(Clone)/EquipGoodsTips", Name))
                    .GetComponent<EquipGoodsTips>();
            // The clone root itself is the click target, so a click on the panel's root closes it.
            m_close = transform.FindChild(string.Format("{0}(Clone)", Name)).gameObject;

            UIEventListener.Get(m_close).onClick = CloseCallBack;
            m_init = true;
            // Replays the request cached before loading finished, or the fields' defaults if none
            // arrived.
            m_equipGoods.ShowEquipGoodsTips(m_localType, m_localItem, m_otherPlayerTips);
        }
    }

    private void CloseCallBack(GameObject sender)
    {
        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
    }
}
