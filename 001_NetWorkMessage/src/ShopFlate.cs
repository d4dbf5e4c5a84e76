/*
 * Filter tab bar for a shop list. Each of the four toggle clicks lights exactly one tab and raises
 * the ShopFlite event with an ITEM_TYPE: ALL_ITEM, EQUIP_ITEM, DRUG_ITEM or EXPEND_ITEM, for
 * listeners to filter by. OnEnable lights the all tab again without raising the event, so any
 * listener keeps its previous filter until a tab is clicked.
 */
using UnityEngine;
using SingleInstance;

public class ShopFlate : MonoBehaviour
{
    private const string STRING_All = "icon_quanbu";
    private const string STRING_All1 = "icon_quanbu1";
    private const string STRING_Equip = "icon_zhuangbei";
    private const string STRING_Equip1 = "icon_zhuangbei1";
    private const string STRING_Prop = "icon_daoju";
    private const string STRING_Prop1 = "icon_daoju1";
    private const string STRING_Mater = "icon_cailiao";
    private const string STRING_Mater1 = "icon_cailiao1";
    [SerializeField]
    private UIToggle m_allItemBtn;
    [SerializeField]
    private UIToggle m_materialItemBtn;
    [SerializeField]
    private UIToggle m_propItemBtn;
    [SerializeField]
    private UIToggle m_equipItemBtn;

    private void Start()
    {
        // Click handlers are attached once in Start; enabling the object again does not reattach
        // them.
        UIEventListener.Get(m_allItemBtn.gameObject).onClick = AllItemCallBack;
        UIEventListener.Get(m_equipItemBtn.gameObject).onClick = EquipItemCallBack;
        UIEventListener.Get(m_propItemBtn.gameObject).onClick = PropItemCallBack;
        UIEventListener.Get(m_materialItemBtn.gameObject).onClick = MaterialItemCallBack;
    }
    void OnEnable()
    {
        SetToggleLabel(m_allItemBtn);
    }
    /// <summary>
    /// Turns all four toggles off, then turns on the one whose GameObject name matches the
    /// argument. Matching is by name, so toggles need distinct names; if none matches, all stay
    /// off.
    /// </summary>
    void SetToggleLabel(UIToggle toggle)
    {
        m_allItemBtn.Set(false);
        m_equipItemBtn.Set(false);
        m_materialItemBtn.Set(false);
        m_propItemBtn.Set(false);
        if (toggle.name.Equals(m_allItemBtn.name))
        {
            m_allItemBtn.Set(true);
        }
        else if (toggle.name.Equals(m_equipItemBtn.name))
        {
            m_equipItemBtn.Set(true);
        }
        else if (toggle.name.Equals(m_materialItemBtn.name))
        {
            m_materialItemBtn.Set(true);
        }
        else if (toggle.name.Equals(m_propItemBtn.name))
        {
            m_propItemBtn.Set(true);

        }
    }

    void MaterialItemCallBack(GameObject go)
    {
        SetToggleLabel(m_materialItemBtn);
        // The materials tab sends EXPEND_ITEM and the prop tab sends DRUG_ITEM.
        SingleInstance<UIEventManager>.instance.OnEvent<ITEM_TYPE>(UIEventEnum.ShopFlite, ITEM_TYPE.EXPEND_ITEM);
    }

    void PropItemCallBack(GameObject go)
    {
        SetToggleLabel(m_propItemBtn);
        SingleInstance<UIEventManager>.instance.OnEvent<ITEM_TYPE>(UIEventEnum.ShopFlite, ITEM_TYPE.DRUG_ITEM);
    }

    void EquipItemCallBack(GameObject go)
    {
        SetToggleLabel(m_equipItemBtn);
        SingleInstance<UIEventManager>.instance.OnEvent<ITEM_TYPE>(UIEventEnum.ShopFlite, ITEM_TYPE.EQUIP_ITEM);
    }

    void AllItemCallBack(GameObject go)
    {
        SetToggleLabel(m_allItemBtn);
        SingleInstance<UIEventManager>.instance.OnEvent<ITEM_TYPE>(UIEventEnum.ShopFlite, ITEM_TYPE.ALL_ITEM);
    }
}
