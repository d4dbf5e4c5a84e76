/*
 * Drives the detail panel of the star-up screen. It listens for the selected equipment, the reset
 * event and the refresh event, then fills the name, quality and star text, star sprites, material
 * and coin costs, and before and after stats. SetDataforItem always calls Recaver first, so every
 * fill starts from a blank panel and an empty MaterialItem list. It records currentItem,
 * materialhas, materialhasindex and m_NeedCoin, which UpStartCallBack later reads to either send
 * the star-up request or open a hint leading to the get-path window. Ref refills from the stored
 * equipment and then animates the newest star.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using ProtoNetWorkMessage;

public class EquipUpStartLeft : MonoBehaviour {

    //升星背框的星级图标
    private const string Start_Bor = "icon_xinoff";
    //升星前框的星级图标
    private const string Start_Blak = "icon_xinon";
    //强化等级标志
    [SerializeField]
    private GameObject m_strangleBackObj;
    //装备图片
    [SerializeField]
    private UISprite m_Icon;
    //装备品质底框
    [SerializeField]
    private UISprite m_Qua;
    //装备名字
    [SerializeField]
    private UILabel m_EquipName;
    //装备强化等级
    [SerializeField]
    private UILabel m_Stranglevel;
    //品质与星级
    [SerializeField]
    private UILabel m_ProductOrder;
    //已满级标志
    [SerializeField]
    private GameObject m_Lock;
    //升星按钮
    [SerializeField]
    private GameObject m_UpStartButton;
    /// <summary>
    /// Shown in place of the star-up button when the star config has no next level.
    /// </summary>
    [SerializeField]
    private GameObject m_label;
    //当前星级
    [SerializeField]
    private List<UISprite> m_StartList;
    //升星前属性
    [SerializeField]
    private List<UILabel> m_OldAttribute;
    //升星后属性
    [SerializeField]
    private List<UILabel> m_NewAttribute;
    /// <summary>
    /// Container for the cost section, shown only when a star config is found for the selected
    /// equipment.
    /// </summary>
    [SerializeField]
    private GameObject m_gameObj;

    //需要材料图标
    [SerializeField]
    protected List<UISprite> mMaterial;
    /// <summary>
    /// Index-aligned with mMaterial, m_MaterialBack and mProp, so slot i of each shows
    /// MaterialItem[i].
    /// </summary>
    [SerializeField]
    protected List<UILabel> mMaterialNum;
    //需要材料背框
    [SerializeField]
    protected List<GameObject> m_MaterialBack;
    [SerializeField]
    private UISprite m_MoneyType;
    [SerializeField]
    private UILabel m_MoneyNum;
    [SerializeField]
    private GameObject m_MoneyBack;
    //升星爆炸特效
    [SerializeField]
    private GameObject m_Effect;

    /// <summary>
    /// Indexed by the same loop as mMaterial, so it needs at least as many entries as mMaterial.
    /// </summary>
    [SerializeField]
    private Prop[] mProp;
    [SerializeField]
    private Prop mcoinProp;

    [SerializeField]
    private Prop mEquipProp;

    /// <summary>
    /// Set by SetDataforItem and cleared by Recaver. While it is null, UpStartCallBack and
    /// ActionStart exit early.
    /// </summary>
    private EquipMent currentItem;

    private List<Item> MaterialItem;
    /// <summary>
    /// True only when every listed material is held in enough quantity. When false,
    /// materialhasindex holds the index of the first short material.
    /// </summary>
    private bool materialhas;
    private int materialhasindex;
    /// <summary>
    /// Coin cost read from the star config, checked against the player's bound coin both on display
    /// and on the button press.
    /// </summary>
    private int m_NeedCoin;
    private bool b_action;

    /// <summary>
    /// Subscriptions are made once here and removed in OnDestroy, so the panel keeps receiving
    /// events while it is disabled.
    /// </summary>
    void Awake()
    {
        UIEventManager.instance.AddEvent<EquipMent>(UIEventEnum.EquipUpStartItemChange, SetDataforItem);
        UIEventManager.instance.AddEvent(UIEventEnum.EquipUpStartRecaver, Recaver);
        UIEventManager.instance.AddEvent(UIEventEnum.EquipUpStartRef, Ref);
        foreach (var v in mMaterial)
        {
            // All material icons share MareCallBack, which finds the slot from its parent object's
            // name.
            UIEventListener.Get(v.gameObject).onClick += MareCallBack;
        }
        MaterialItem = new List<Item>();
    }

    void Start()
    {
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<EquipMent>(UIEventEnum.EquipUpStartItemChange, SetDataforItem);
        UIEventManager.instance.RemoveEvent(UIEventEnum.EquipUpStartRecaver, Recaver);
        UIEventManager.instance.RemoveEvent(UIEventEnum.EquipUpStartRef, Ref);
        foreach (var v in mMaterial)
        {
            UIEventListener.Get(v.gameObject).onClick -= MareCallBack;
        }
    }

    //初始化界面
    void Recaver()
    {
        // Blanks every display element and empties MaterialItem. Of the material slot parents,
        // only the first is re-enabled here; SetDataforItem sets each slot's visibility itself.
        currentItem = null;

        //装备图片
        m_Icon.spriteName = string.Empty;
        //装备品质底框
        m_Qua.spriteName = string.Empty;
        //装备强化等级
        m_Stranglevel.text = string.Empty;
        //装备名字
        m_EquipName.text = string.Empty;
        //强化等级标志
        m_strangleBackObj.SetActive(false);
        //升级特效
        m_Effect.SetActive(false);
        m_UpStartButton.SetActive(true);
        m_label.SetActive(false);
        //当前星级
        foreach (var v in m_StartList)
        {
            v.spriteName = Start_Blak;
        }
        //材料
        ((mMaterial[0].transform.parent)).gameObject.SetActive(true);
        foreach (var v in mMaterialNum)
        {
            v.text = string.Empty;
        }
        foreach (var v in mMaterial)
        {
            v.spriteName = string.Empty;
        }
        foreach (var v in m_MaterialBack)
            v.gameObject.SetActive(false);

        //升星前属性
        foreach (var v in m_OldAttribute)
        {
            v.text = string.Empty;
            // Each attribute label needs a child named "value" that holds the number text.
            v.transform.FindChild("value").GetComponent<UILabel>().text = string.Empty;
        }
        //升星后属性
        foreach (var v in m_NewAttribute)
        {
            v.text = string.Empty;
            v.transform.FindChild("value").GetComponent<UILabel>().text = string.Empty;
        }
        //费用
        m_MoneyNum.text = string.Empty;
        m_MoneyBack.gameObject.SetActive(false);
        // SetDataforItem appends to MaterialItem, so without this clear the costs of the previous
        // equipment would pile up.
        MaterialItem.Clear();

        m_gameObj.SetActive(false);
    }

    /// <summary>
    /// 设置界面数据
    /// </summary>
    /// <param name="_equip"></param>
    void SetDataforItem(EquipMent _equip)
    {
        // Recaver also clears currentItem, so a null or itemless argument leaves a blank panel
        // with no selection and only shows a message.
        Recaver();
        if (_equip == null || _equip.m_Item == null)
        {
            UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(852006));
            return;
        }
        // The name is coloured by quality and followed by the level, e.g. level 40 appends "
        // Lv.40". The quality is shown plus one, so a stored 0 reads as 1, while the star count is
        // shown as is.
        currentItem = _equip;
        //装备名字
        m_EquipName.text = SingleInstance.SingleInstance<Helpers>.instance.GetStringByQuality(_equip.m_Item.Name, _equip.m_Item.Quality) + "[fff9db] Lv." + _equip.m_Item.EquipLevel.ToString() + "[-]";
        //装备品质与星级
        m_ProductOrder.text = string.Format(Helpers.Language(851004), _equip.EquipQuality + 1, _equip.EquipStart);
        //装备背景图，consume_res:背景图片

        PropData porpData = new PropData(_equip, _equip.m_Item.number);
        mEquipProp.Set(porpData);
        //装备强化等级
        m_Stranglevel.text = _equip.m_curStrongLv.Equals("0") ? string.Empty :
            "+" + _equip.m_curStrongLv;
        // The strengthen label set just above is blank when m_curStrongLv equals "0"; otherwise it
        // reads like "+5". Its back object is shown either way.
        m_strangleBackObj.SetActive(true);
        // Lights the first EquipStart stars with no effect, e.g. EquipStart 3 lights stars 1 to 3.
        ActionStart(false);
        //获取当前装备升星消耗的材料
        Equip_starDef info = SingleInstance.SingleInstance<Equip_starDefManager>.instance.GetDataByID(_equip.EquipStartID);
        if (info != null)
        {
            m_gameObj.SetActive(true);
            //1003设定到最大星级
            if(info.m_next_id.Equals(0))
            {
                // A next id of 0 marks the top level: the button is swapped for m_label, but the
                // costs below are still filled in.
                m_UpStartButton.SetActive(false);
                m_label.SetActive(true);
            }
            //消耗的道具itemid：num，itemid：num
            string[] needitemid = SingleInstance.SingleInstance<Helpers>.instance.NormalDecode(info.m_cost_item);
            // Each entry is "itemid,num" (as EquipMent reads the same field), e.g. "1001,5" becomes
            // Item(1001, 5); a bad entry stops the whole refresh, so no cost or stat is shown.
            for (int i = 0; i < needitemid.Length; i++)
            {
                if (needitemid[i].Equals(string.Empty))
                {
                    Debug.LogError("升星需要道具配置出错:" + needitemid[i]);
                    return;
                }
                int[] itemids = SingleInstance.SingleInstance<Helpers>.instance.NormalDecodeToInt(needitemid[i], ',');
                if (itemids.Length <= 1)
                {
                    Debug.LogError("升星需要道具配置出错:" + itemids);
                    return;
                }
                MaterialItem.Add(new Item(itemids[0], itemids[1]));
            }
            // Starts true and is cleared at the first short material, whose index is kept; later
            // shortages only turn red. E.g. needing 5 and 3 while holding 2 and 1 marks both red
            // and sets materialhasindex to 0.
            materialhas = true;
            for (int i = 0; i < mMaterial.Count; i++)
            {
                if (i < MaterialItem.Count)
                {
                    mMaterial[i].transform.parent.gameObject.SetActive(true);
                    PropData porp = new PropData(MaterialItem[i].ItemID, MaterialItem[i].number);
                    mProp[i].Set(porp);
                    // The held count comes from the package by item id. Needing more than is held
                    // shows the count in red with its back visible.
                    int has = Helpers.playerData.m_items.GetPackageIDItemNum(MaterialItem[i].ItemID);
                    if (MaterialItem[i].number > has)
                    {
                        mMaterialNum[i].text = "[ff2a00]" + MaterialItem[i].number.ToString() + "[-]";
                        m_MaterialBack[i].SetActive(true);
                        if (materialhas)//如果是，是否所有材料足够
                        {
                            materialhas = false;
                            materialhasindex = i;
                        }
                    }
                    else
                    {
                        mMaterialNum[i].text = "[fff9db]" + MaterialItem[i].number.ToString() + "[-]";
                        m_MaterialBack[i].SetActive(false);
                    }
                }
                else
                {
                    // Slots beyond MaterialItem.Count are hidden, so at most mMaterial.Count
                    // materials appear even if the config lists more.
                    mMaterial[i].transform.parent.gameObject.SetActive(false);
                }
            }
            //需要的金币
            m_NeedCoin = info.m_coin;

            // The coin prop uses the same item id that the coin hint and NoCostNodeCallBack open
            // in the get-path window.
            PropData goldPorp = new PropData(80000004, m_NeedCoin);
            mcoinProp.Set(goldPorp);

            // The cost turns red with its back shown when the need exceeds the bound coin, e.g.
            // 5000 needed with 3000 held.
            if (m_NeedCoin > GameGlobalData.instance.playerData.m_bindCoin && m_NeedCoin > GameGlobalData.instance.playerData.m_bindCoin)
            {
                m_MoneyNum.text = "[ff2a00]" + m_NeedCoin.ToString() + "[-]";
                
                m_MoneyBack.SetActive(true);
            }
            else
            {
                m_MoneyNum.text = "[fff9db]" + m_NeedCoin.ToString() + "[-]";
                
                m_MoneyBack.SetActive(false);
            }
        }
        else
        {
            // With no config the cost section stays hidden, but the stats below are still filled
            // from currentItem.
            Debug.LogError("升星配置出错:" + _equip.m_Item.ItemID + ",equipStartID:" + _equip.EquipStartID);
        }

        //装备属性填充
        List<string> nowStartAttribute = new List<string>();
        List<string> nextStartAttribute = new List<string>();
        // Both lists are filled by ref. Each entry is split at ':' into label and value, so
        // "Attack:120" shows "Attack" and "120".
        currentItem.GetEquipStartAttribute(ref nowStartAttribute, ref nextStartAttribute);

        // A list is shown only when it is non-empty and fits the labels; a longer list leaves
        // every label blank rather than showing part of it.
        if (nowStartAttribute.Count > 0 && nowStartAttribute.Count <= m_OldAttribute.Count)
        {
            for (int i = 0; i < nowStartAttribute.Count; ++i)
            {
                UILabel stringLabel = m_OldAttribute[i];
                string[] str = nowStartAttribute[i].Split(':');
                stringLabel.text = str[0];
                stringLabel.transform.FindChild("value").GetComponent<UILabel>().text = str[1];
            }
        }

        if (nextStartAttribute.Count > 0 && nextStartAttribute.Count <= m_NewAttribute.Count)
        {
            for (int i = 0; i < nextStartAttribute.Count; ++i)
            {
                UILabel stringLabel = m_NewAttribute[i];
                string[] str = nextStartAttribute[i].Split(':');
                stringLabel.text = str[0];
                stringLabel.transform.FindChild("value").GetComponent<UILabel>().text = str[1];
            }
        }
    }

    /// <summary>
    /// 响应材料点击
    /// </summary>
    /// <param name="sender"></param>
    void MareCallBack(GameObject sender)
    {
        if (MaterialItem.Count <= 0)
            return;
        // The slot number is the part of the parent's name after '_' and is 1-based, so a parent
        // named "item_2" opens MaterialItem[1].
        string[] indexs = sender.transform.parent.gameObject.name.Split('_');
        int index = 0;
        if (int.TryParse(indexs[1], out index))
        {
            if (MaterialItem.Count >= index)
                UIManager.instance.OpenUI<UIGoodsTips>().ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, MaterialItem[index - 1], false);
        }
    }

#region 点击升星按钮
    //按钮动作,
    void Ref()
    {
        if (currentItem != null)
        {
            // Refilling resets the stars through ActionStart(false) before ActionStart(true) below
            // animates the newest one.
            SetDataforItem(currentItem);
        }
        ActionStart(true);
    }
    /// <summary>
    /// 改变星级
    /// </summary>
    void ActionStart(bool isUp)
    {
        if (currentItem == null)
        {
            Debug.LogError("currentItem为空");
            return;
        }
        if (isUp)
        {
            // With zero stars every sprite shows the off state and no effect plays.
            if (currentItem.EquipStart == 0)
            {
                foreach (var v in m_StartList)
                {
                    v.spriteName = Start_Blak;
                }
                b_action = false;
            }
            else 
            {
                // Stars count from 1, so the newest sits at EquipStart - 1; e.g. 4 stars puts the
                // effect on m_StartList[3]. The effect is re-parented to that star and centred on
                // it.
                int lastindex = currentItem.EquipStart;
                int nowindex = lastindex - 1;


                m_Effect.transform.parent = m_StartList[nowindex].transform; 
                m_Effect.transform.localPosition = Vector3.zero;
                m_Effect.SetActive(true);

                m_StartList[nowindex].spriteName = Start_Bor;
                b_action = false;
            }
        }
        else
        {
            // nowindex is 1-based, so star i is lit when i <= EquipStart.
            int nowindex = 1;
            foreach (var v in m_StartList)
            {
                v.spriteName = Start_Blak;
                if (nowindex <= currentItem.EquipStart)
                {
                    v.spriteName = Start_Bor;
                }
                nowindex++;
            }
            b_action = false;
        }
    }
#endregion
    /// <summary>
    /// 升星按钮
    /// </summary>
    public void UpStartCallBack()
    {
        if (currentItem == null)
            return;
        // Materials are checked first, then coin, and the request is sent only when both pass.
        if (materialhas)
        {
            if (m_NeedCoin > GameGlobalData.instance.playerData.m_bindCoin && m_NeedCoin > GameGlobalData.instance.playerData.m_bindCoin)
            {
                UIManager.instance.OpenUI<UICommonHint>().
                    SetHint(HintType.HINTTYPE_RECHARGE, string.Format(SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(70811),
                    Helpers.Language(40007)), SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(70002), () => 
                    {
                        UIManager.instance.CloseUI<UICommonHint>();
                    }, SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(901091), () =>
                    {
                        UIManager.instance.CloseUI<UICommonHint>();
                        UIGetPath.m_itemId = 80000004;
                        UIManager.instance.OpenUI<UIGetPath>();
                    });
                AudioPlayHelper.PlaySFX(4011);
                return;
            }
            bool isconsume = false;
            // The request carries the equipment's item ID, a fixed pos of 2, and bind 0, since
            // isconsume is false here.
            c2gs_equip_star info = new c2gs_equip_star();
            info.equip_id = currentItem.m_Item.ID;
            info.pos = 2;
            info.bind = isconsume ? 1 : 0;
            MapServer.instance.Send(info, GameCode.cmd_c2gs_equip_star);
            AudioPlayHelper.PlaySFX(4011);
            b_action = true;
        }
        else
        {
            string text = string.Empty;
            // Names the first short material recorded by SetDataforItem; the hint's second button
            // opens the get-path window for that item.
            text = string.Format(SingleInstance.SingleInstance<Helpers>.instance.GetLanguageString(70811), MaterialItem[materialhasindex].Name);

            UIManager.instance.OpenUI<UICommonHint>().
                    SetHint(HintType.HINTTYPE_RECHARGE, text, SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(70002), () =>
                    {
                        UIManager.instance.CloseUI<UICommonHint>();
                    }, SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(901091), () =>
                    {
                        UIManager.instance.CloseUI<UICommonHint>();
                        UIGetPath.m_itemId = MaterialItem[materialhasindex].ItemID;
                        UIManager.instance.OpenUI<UIGetPath>();
                    });
            UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(851006));
            AudioPlayHelper.PlaySFX(4012);
        }

    }

    //消耗界面回调
    public void NoCostNodeCallBack(GameObject go)
    {
        // A node named "3" stands for coin; any other name is parsed as a 0-based MaterialItem
        // index, and a non-numeric name makes int.Parse throw.
        if (go.name.Equals("3"))
        {
            UIGetPath.m_itemId = 80000004;
            UIManager.instance.OpenUI<UIGetPath>();
            return;
        }
        UIGetPath.m_itemId = MaterialItem[int.Parse(go.name)].ItemID;
        UIManager.instance.OpenUI<UIGetPath>();
    }
}
