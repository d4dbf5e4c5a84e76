/*
 * A panel for a fashion not yet activated: it shows stars, attributes, the activation price and
 * materials, and sends an activation request when the player can pay. ShowPanel calls
 * UpdateLockPanel first, then UpdateMaterialBtn. The first loads fashiondata and sets the expired
 * or normal layout. The second reads fashiondata to set the currency icon and button caption.
 * OnLockBtnClick parses the same "type,amount" cost string to check the player's balance before
 * sending.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SingleInstance;

public class LockPanel : MonoBehaviour
{
    private UILabel _glodText;
    private UISprite _goldPick;
    private UIGrid _startUIGrid;
    private StartGrid _startGrid;

    private FasionMaterialItem _itemLeft;
    private FasionMaterialItem _itemRight;
    private GameObject _lockBtn;
    private GameObject _addTimeBtn;
    private UILabel _InfoLabel;
    private int _materialLeftID;
    private int _materialLeftNum;
    private int _materialRightID;
    private int _materialRightNum;
    private bool _enoughLeftMaterail;
    private bool _enoughRightMaterail;

    /// <summary>
    /// The left material slot sits at vec3PosLeft with two materials, or at vec3PosMiddle when the
    /// right one is absent.
    /// </summary>
    private Vector3 vec3PosLeft = new Vector3(461, -206);
    private Vector3 vec3PosMiddle = new Vector3(572, -206);

    private FashionData.Fashion fashiondata;

    private FashionAttributeItem _fashionAttribute;
    private UILabel _LockBtnText;

    private UILabel _lableNowAttr;


    /// <summary>
    /// Maps the cost type from m_activation_cost_coin to the language id for the lock button
    /// caption. Types 2, 3 and 4 are the ones OnLockBtnClick checks.
    /// </summary>
    private Dictionary<int, int> m_languageID = new Dictionary<int, int>
    {
        { 2, 970006 },
        { 3, 970015 },
        { 4, 970014 }
    };

    void Start()
    {
        // Components are found or added here, so Start must have run before ShowPanel is called.
        _glodText = transform.Find("GlodText").GetComponent<UILabel>();
        _goldPick = _glodText.gameObject.transform.Find("Sprite").GetComponent<UISprite>();
        _fashionAttribute = transform.Find("FashionAttributeItem").gameObject.AddComponent<FashionAttributeItem>();
        _startUIGrid = transform.Find("StartGrid").GetComponent<UIGrid>();
        _startGrid = transform.Find("StartGrid").gameObject.AddComponent<StartGrid>();
        _itemLeft = transform.Find("ItemLeft").gameObject.AddComponent<FasionMaterialItem>();
        _itemRight = transform.Find("ItemRight").gameObject.AddComponent<FasionMaterialItem>();
        _lockBtn = transform.Find("LockBtn").gameObject;
        _LockBtnText = _lockBtn.transform.Find("Label").GetComponent<UILabel>();
        UILabel lable = transform.Find("Label").GetComponent<UILabel>();
        _lableNowAttr = transform.Find("BtnNow/Lable").GetComponent<UILabel>();
        _addTimeBtn = transform.Find("AddTimeBtn").gameObject;
        _InfoLabel = transform.Find("InfoLabel").GetComponent<UILabel>();

        lable.text = SingleInstance<LanguageManager>.Instance.GetValueById(970025);
        _LockBtnText.text = SingleInstance<LanguageManager>.Instance.GetValueById(970006);
        _lableNowAttr.text = SingleInstance<LanguageManager>.Instance.GetValueById(970011);

        // The material slots get empty click handlers; only the lock and add-time buttons act.
        UIEventListener.Get(_itemLeft.gameObject).onClick = OnLeftItemClick;
        UIEventListener.Get(_itemRight.gameObject).onClick = OnRightBtnClick;
        UIEventListener.Get(_lockBtn.gameObject).onClick = OnLockBtnClick;
        UIEventListener.Get(_addTimeBtn.gameObject).onClick = OnAddTimeCilck;

    }

    private void OnLeftItemClick(GameObject sender)
    {
    }

    private void OnRightBtnClick(GameObject sender)
    {
    }

    private void OnAddTimeCilck(GameObject sender)
    {
        // Opens the add-time panel by event with the FreestyleDef id of the shown fashion.
        SingleInstance<UIEventManager>.Instance.OnEvent<int>(UIEventEnum.OpenAddTimePanel, fashiondata.freestyleDef.m_id);
    }

    private void OnLockBtnClick(GameObject sender)
    {
        //m_activation_cost_coin 激活时装消耗数据信息 3，10         3表示金币 10表示10金币

        string[] costCoin = fashiondata.freestyleDef.m_activation_cost_coin.Split(',');
        // For example "3,10" gives costMethod 3 and costInt 10. A string without a comma or with
        // non-numeric parts throws here.
        int costMethod = int.Parse(costCoin[0]);
        int costInt = int.Parse(costCoin[1]);
        // Each type checks a different balance: 2 against m_gold, 3 against m_bindCoin, 4 against
        // m_bindGold. A shortfall shows the matching notice and stops. Any other type skips the
        // check.
        switch (costMethod)
        {
            case 2:
                if (SingleInstance<GameGlobalData>.Instance.playerData.m_gold < costInt)
                {
                    UIHelper.ShowNoGold();
                    return;
                }
                break;
            
            case 3:
                if (SingleInstance<GameGlobalData>.Instance.playerData.m_bindCoin < costInt)
                {
                    UIHelper.ShowNoCoin();
                    return;
                }
                break;

            case 4:
                if (SingleInstance<GameGlobalData>.Instance.playerData.m_bindGold < costInt)
                {
                    UIHelper.ShowNoPoint();
                    return;
                }
                break;
        }

        // The activation request carries type 1 and the fashion id.
        ProtoNetWorkMessage.c2gs_activationfashion _value = new ProtoNetWorkMessage.c2gs_activationfashion();
        _value.type = 1;    
        _value.fashionID = fashiondata.fashionID;
        SingleInstance<MapServer>.instance.Send(_value, ProtoNetWorkMessage.GameCode.cmd_c2gs_activationfashion);
    }

    public void ShowPanel(int fashionItemID)
    {
        // The order matters: UpdateLockPanel sets fashiondata, which UpdateMaterialBtn reads at
        // its end.
        UpdateLockPanel(fashionItemID);
        UpdateMaterialBtn(fashionItemID);
        gameObject.SetActive(true);
    }

    private void UpdateLockPanel(int fashionItemID)
    {
        fashiondata = SingleInstance<FashionData>.Instance.GetFashionDataByID(fashionItemID);

        _startGrid.SetStart(fashiondata.freestyleDef.m_level, fashiondata.freestyleDef.m_max_level);
        _fashionAttribute.UpdateAttributeByID(fashionItemID);

        // Visibility is reset to the normal layout first because the panel is reused between
        // fashions.
        _addTimeBtn.SetActive(false);

        _glodText.gameObject.SetActive(true);
        _itemLeft.gameObject.SetActive(true);
        _itemRight.gameObject.SetActive(true);

        _InfoLabel.text = string.Empty;
        bool timeOut = false;
        // Counts as expired when fasionTime is anything but -2 and is not later than server time.
        // The purchase controls are then hidden and the add-time button and info text shown.
        if (fashiondata.fasionTime != -2 && fashiondata.fasionTime <= Helpers.serverTime)
        {
            _addTimeBtn.SetActive(true);
            _InfoLabel.text = SingleInstance<LanguageManager>.Instance.GetValueById(970075);

            _lockBtn.gameObject.SetActive(false);
            _glodText.gameObject.SetActive(false);
            _itemLeft.gameObject.SetActive(false);
            _itemRight.gameObject.SetActive(false);
            timeOut = true;
            Debug.LogError("此时装过期了哦");
        }

        // An empty activation cost hides the price and lock button and skips the parsing below.
        if (fashiondata.freestyleDef.m_activation_cost_coin == string.Empty)
        {
            _lockBtn.gameObject.SetActive(false);
            _glodText.gameObject.SetActive(false);
            return;
        }

        // The price and lock button reappear only when not expired, so the expired layout set
        // above survives.
        if (!timeOut)
        {
            _glodText.gameObject.SetActive(true);
        }
        if (!timeOut)
        {
            _lockBtn.gameObject.SetActive(true);
        }
      

        //激活时装需要金币   freestyleDef.m_activation_cost_coin = 3,10  或者   2,29
        string[] costCoin = fashiondata.freestyleDef.m_activation_cost_coin.Split(',');
        // For "2,29" the price reads 29. The Lock child under the price shows only for cost type
        // 4.
        _glodText.text = costCoin[1];
        _glodText.transform.Find("Lock").gameObject.SetActive(int.Parse(costCoin[0]) == 4);
    }


    private void UpdateMaterialBtn(int fashionItemID)
    {
        FreestyleDef fd = SingleInstance<FreestyleDefManager>.Instance.GetDataByID(fashionItemID);
        // An empty activation cost item is logged as a config error and the material slots are
        // left untouched.
        if (fd.m_activation_cost_item == string.Empty || fd.m_activation_cost_item == string.Empty)
        {
            Debug.LogError("时装配置表 m_activation_cost_item 错误 ID 为" + fashionItemID);
            return;
        }

        Helpers.GetMaterialID(fd.m_activation_cost_item, out _materialLeftID, out _materialRightID, out _materialLeftNum, out _materialRightNum);

        Item itemLeft = SingleInstance<FashionMaterialData>.Instance.GetItemByID(_materialLeftID);
        // The left slot is always drawn; with the item not owned, a new Item supplies the icon and
        // the owned count shows 0.
        if (itemLeft != null)
        {
            _itemLeft.SetView(itemLeft.Icon, itemLeft.number, _materialLeftNum, itemLeft);
        }
        else
        {
            _itemLeft.SetView(new Item(_materialLeftID).Icon, 000, _materialLeftNum, itemLeft);
        }

        Item itemRight = SingleInstance<FashionMaterialData>.Instance.GetItemByID(_materialRightID);
        // The right slot is drawn only for a nonzero id, using the owned count or 0 as on the
        // left.
        if (itemRight != null && _materialRightID != 0) 
        {
            _itemRight.SetView(itemRight.Icon, itemRight.number, _materialRightNum, itemRight);
        }
        else if (itemRight == null && _materialRightID != 0)
        {
            _itemRight.SetView(new Item(_materialRightID).Icon, 000, _materialRightNum, itemRight);
        }

        if (itemLeft != null)
        {
            // The flags are only set here; OnLockBtnClick checks currency, not these flags.
            _enoughLeftMaterail = (itemLeft.number) > _materialLeftNum;
        }
        if (itemRight != null)
        {
            _enoughRightMaterail = (itemRight.number) > _materialRightNum;
        }

        // A single-material cost centers the left slot and hides the right one.
        if (_materialRightID == 0)
        {
            _enoughRightMaterail = true;
            _itemLeft.transform.localPosition = vec3PosMiddle;
            _itemRight.gameObject.SetActive(false);
        }
        else
        {
            _itemLeft.transform.localPosition = vec3PosLeft;
            _itemRight.gameObject.SetActive(true);

        }


        //更改左边那个按钮的文本内容
        string[] num = fashiondata.freestyleDef.m_activation_cost_coin.Split(',');
        if (num[0] == string.Empty || num[0] == string.Empty)
            return;

        int type = int.Parse(num[0]);
        // Type 3 gets the "1icon_jingbi" sprite; every other type gets "1icon_yuanbao".
        _goldPick.spriteName = type == 3 ? "1icon_jingbi" : "1icon_yuanbao";
        // Types without a mapping keep the caption set earlier, which Start initializes from id
        // 970006.
        if (m_languageID.ContainsKey(type))
        {
            _LockBtnText.text = SingleInstance<LanguageManager>.Instance.GetValueById(m_languageID[type]);
        }
    }
}
