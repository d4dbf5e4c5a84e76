/*
 * A fashion detail panel for an already-owned fashion: it shows current and next-level attributes
 * and star grids, the expiry time, and the upgrade materials, and it turns button clicks into
 * server requests through MapServer.Send. ShowPanel and FashionOverDue both go through
 * ShowInfoPanel. ShowInfoPanel loads _fashionData and then refreshes attributes, star grids and
 * materials in turn. Every click handler reads the state that refresh leaves behind, so ShowPanel
 * must run before any button is used. The view toggles between the current-attribute block and the
 * next-level block by sliding _btnNext with a short tween.
 */
using UnityEngine;
using System.Collections.Generic;
using SingleInstance;

public class InfoPanel : MonoBehaviour
{
    /// <summary>
    /// Block for the current level: the attribute list and its star row, both found and given
    /// components in Start.
    /// </summary>
    private GameObject _nowAttributeParent;
    private FashionAttributeItem _nowAttribute;
    private UIGrid _nowStartUIGrid;
    private StartGrid _nowStartGrid;

    private UILabel _nowAttr;
    private UILabel _nextAttr;

    /// <summary>
    /// Block for the next level, filled from the next FreestyleDef only when the current one has a
    /// nonzero m_next_id.
    /// </summary>
    private GameObject _newAttributeParent;
    private FashionAttributeItem _newAttribute;
    private UIGrid _newStartUIGrid;
    private StartGrid _newStartGrid;



    private UILabel _timeText;
    private UILabel _infiniteText;
    private FashionData.Fashion _fashionData;
    private FasionMaterialItem _itemLeft;
    private FasionMaterialItem _itemRight;
    private GameObject _ascendingBtn;
    private GameObject _wearBtn;
    private GameObject _addTimeBtn;
    private UISprite _btnNow;
    private UISprite _btnNext;

    /// <summary>
    /// UpdateMaterialBtn fills these from the cost-item config through Helpers.GetMaterialID. The
    /// two flags gate OnAscendingBtnClick, which refuses to send an upgrade request while either
    /// flag is false.
    /// </summary>
    private int _materialLeftID;
    private int _materialLeftNum;
    private int _materialRightID;
    private int _materialRightNum;
    private bool _enoughLeftMaterail;
    private bool _enoughRightMaterail;
    /// <summary>
    /// Local positions for _btnNext: index 0 (y -147) while current attributes show, index 1 (y
    /// 236.4) while the next-level block shows.
    /// </summary>
    private List<Vector3> _btnChangeVec3 = new List<Vector3>() { new Vector3(543.7f,-147f,0), new Vector3(543.7f, 236.4f, 0) };

    /// <summary>
    /// True while the next-level block is the selected view; the two view handlers use it to ignore
    /// repeat clicks.
    /// </summary>
    private bool IsShowNextAttribute;
    
    private UILabel _UpdateStart;
    /// <summary>
    /// Fallback captions; Start overwrites both with localized text, and ShowInfoPanel picks one by
    /// the worn state.
    /// </summary>
    private string _wear = "穿戴";
    private string _unWear = "脱下";

    private UILabel _lableNowAttr;
    private UILabel _lableNextAttr;

    /// <summary>
    /// Where the left material slot sits: vec3PosLeft when two materials are needed, vec3PosMiddle
    /// when only one is needed and the right slot is hidden.
    /// </summary>
    private Vector3 vec3PosLeft = new Vector3(461, -241);
    private Vector3 vec3PosMiddle = new Vector3(539.1f, -241);


    void Start()
    {
        // The FashionAttributeItem, StartGrid and FasionMaterialItem components are added at
        // runtime rather than found, so this Start must run once before ShowPanel uses them.
        _nowAttributeParent = transform.Find("NowAttribute").gameObject;
        _nowAttribute = _nowAttributeParent.AddComponent<FashionAttributeItem>();
        _nowStartUIGrid = transform.Find("NowAttribute/NowStartGrid").GetComponent<UIGrid>();
        _nowStartGrid = transform.Find("NowAttribute/NowStartGrid").gameObject.AddComponent<StartGrid>();

        _newAttributeParent = transform.Find("NextAttribute").gameObject;
        _newAttribute = _newAttributeParent.AddComponent<FashionAttributeItem>();
        _newStartUIGrid = transform.Find("NextAttribute/NextStartGrid").GetComponent<UIGrid>();
        _newStartGrid = transform.Find("NextAttribute/NextStartGrid").gameObject.AddComponent<StartGrid>();

        _timeText = transform.Find("TimeText").GetComponent<UILabel>();
        _infiniteText = transform.Find("InfiniteText").GetComponent<UILabel>();
        _itemLeft = transform.Find("ItemLeft").gameObject.AddComponent<FasionMaterialItem>();
        _itemRight = transform.Find("ItemRight").gameObject.AddComponent<FasionMaterialItem>();
        _wearBtn = transform.Find("WearBtn").gameObject;
        _ascendingBtn = transform.Find("AscendingBtn").gameObject;
        _addTimeBtn = transform.Find("AddTimeBtn").gameObject;
        _btnNow = transform.Find("BtnNow").GetComponent<UISprite>();
        _btnNext = transform.Find("BtnNext").GetComponent<UISprite>();

        // Kept hidden until ShowInfoPanel finds a fashion with fasionTime 0.
        _infiniteText.gameObject.SetActive(false);

        _UpdateStart = _ascendingBtn.transform.Find("Label").GetComponent<UILabel>();
        _lableNowAttr = transform.Find("BtnNow/Lable").GetComponent<UILabel>();
        _lableNextAttr = transform.Find("BtnNext/Lable").GetComponent<UILabel>();

        UIEventListener.Get(_itemLeft.gameObject).onClick = OnLeftItemClick;
        UIEventListener.Get(_itemRight.gameObject).onClick = OnRightBtnClick;
        UIEventListener.Get(_wearBtn).onClick = OnWearBtnClick;
        UIEventListener.Get(_ascendingBtn).onClick = OnAscendingBtnClick;
        UIEventListener.Get(_addTimeBtn).onClick = OnAddTimeBtnClick;
        UIEventListener.Get(_btnNow.gameObject).onClick = OnViewNowAttributeClick;
        UIEventListener.Get(_btnNext.gameObject).onClick = OnViewNextAttributeClick;

        // All visible captions come from LanguageManager ids; _wear and _unWear are only stored
        // here and applied later to the wear button in ShowInfoPanel.
        _wear = SingleInstance<LanguageManager>.Instance.GetValueById(970007);
        _unWear = SingleInstance<LanguageManager>.Instance.GetValueById(970010);
        _UpdateStart.text = SingleInstance<LanguageManager>.Instance.GetValueById(970008);
        _lableNowAttr.text = SingleInstance<LanguageManager>.Instance.GetValueById(970011);
        _lableNextAttr.text = SingleInstance<LanguageManager>.Instance.GetValueById(970012);
        _infiniteText.text = SingleInstance<LanguageManager>.Instance.GetValueById(970026);

    }

    void OnLeftItemClick(GameObject sender)
    {
    }

    void OnRightBtnClick(GameObject sender)
    {
    }

    void FixedUpdate()
    {
    }

    void OnWearBtnClick(GameObject sender)
    {
        // Worn fashion: the request takes it off, sending this fashion as the old id and 0 as the
        // new one.
        if (_fashionData.Is_Wear)
        {
            ProtoNetWorkMessage.c2gs_require_to_wear_fashion _value = new ProtoNetWorkMessage.c2gs_require_to_wear_fashion();
            _value.oldfashionid = _fashionData.fashionID;
            _value.newwearfashionId = 0;
            SingleInstance<MapServer>.instance.Send(_value, ProtoNetWorkMessage.GameCode.cmd_c2gs_require_to_wear_fashion);
        }
        else
        {
            // Not worn: FashionData names the fashion to swap out, and this one is sent as the new
            // fashion.
            ProtoNetWorkMessage.c2gs_require_to_wear_fashion _value = new ProtoNetWorkMessage.c2gs_require_to_wear_fashion();
            _value.oldfashionid = SingleInstance<FashionData>.Instance.GetChangeWearOldID(_fashionData.fashionID);
            _value.newwearfashionId = _fashionData.fashionID;
            SingleInstance<MapServer>.instance.Send(_value, ProtoNetWorkMessage.GameCode.cmd_c2gs_require_to_wear_fashion);
        }
    }

    void OnAscendingBtnClick(GameObject sender)
    {
        // Left is checked before right, so only the first missing material is reported. The
        // template's {0} is replaced with that item's name and shown through the NewMessage event.
        if (!_enoughLeftMaterail)
        {
            string content = SingleInstance<LanguageManager>.Instance.GetValueById(970063);
            content = content.Replace("{0}", (new Item(_materialLeftID)).Name);
            SingleInstance<UIEventManager>.Instance.OnEvent<string>(UIEventEnum.NewMessage,content);
            return;
        }
        if (!_enoughRightMaterail)
        {
            string content = SingleInstance<LanguageManager>.Instance.GetValueById(970063);
            content = content.Replace("{0}", (new Item(_materialRightID)).Name); SingleInstance<UIEventManager>.Instance.OnEvent<string>
                (UIEventEnum.NewMessage,content);
            return;
        }
        // Both materials are sufficient, so the star-up request goes out with only the fashion id;
        // the refresh is left to whatever reacts to the server reply.
        ProtoNetWorkMessage.c2gs_fashion_star _value = new ProtoNetWorkMessage.c2gs_fashion_star();
        _value.fashionID =  _fashionData.fashionID;
        Debug.LogError("升星当前ID ：" + _fashionData.fashionID);
        SingleInstance<MapServer>.instance.Send(_value, ProtoNetWorkMessage.GameCode.cmd_c2gs_fashion_star);
    }

    void OnAddTimeBtnClick(GameObject sender)
    {
        // The add-time panel is opened by event with the FreestyleDef id, not with fashionID.
        SingleInstance<UIEventManager>.Instance.OnEvent<int>(UIEventEnum.OpenAddTimePanel, _fashionData.freestyleDef.m_id);
    }

    void OnViewNowAttributeClick(GameObject sender)
    {
        // Returns early when already on the current view, so repeat clicks start no second tween.
        if (IsShowNextAttribute == false)
            return;
        IsShowNextAttribute = false;
        // Both blocks stay hidden during the 0.5 s slide; the finish callback shows the chosen
        // block. The tween is then destroyed, so each switch adds a fresh TweenPosition.
        _nowAttributeParent.SetActive(false);
        _newAttributeParent.SetActive(false);
        _btnNext.GetComponent<UISprite>().enabled = !IsShowNextAttribute;
        _btnNow.GetComponent<UISprite>().enabled = IsShowNextAttribute;
        // Slides from the upper slot [1] back down to [0].
        TweenPosition tp = _btnNext.gameObject.AddComponent<TweenPosition>();
        tp.from = _btnChangeVec3[1];
        tp.to = _btnChangeVec3[0];
        tp.duration = 0.5f;
        tp.enabled = true;
        tp.AddOnFinished(delegate
        {
            // Reads the flag when the tween ends, so a switch made in between decides which block
            // appears.
            _nowAttributeParent.SetActive(!IsShowNextAttribute);
            Destroy(tp);
        });

    }

    void OnViewNextAttributeClick(GameObject sender)
    {
        if (IsShowNextAttribute == true)
            return;
        IsShowNextAttribute = true;
        _nowAttributeParent.SetActive(false);
        _newAttributeParent.SetActive(false);
        _btnNext.GetComponent<UISprite>().enabled = !IsShowNextAttribute;
        _btnNow.GetComponent<UISprite>().enabled = IsShowNextAttribute;
        // Mirror of OnViewNowAttributeClick: slides from [0] up to [1] and reveals the next-level
        // block when the tween finishes.
        TweenPosition tp = _btnNext.gameObject.AddComponent<TweenPosition>();
        tp.from = _btnChangeVec3[0];
        tp.to = _btnChangeVec3[1];
        tp.enabled = true;
        tp.duration = 0.5f;
        tp.AddOnFinished(delegate
        {
            _newAttributeParent.SetActive(IsShowNextAttribute);
            Destroy(tp);
        });
    }

    public void UpdateAttributeByitemID(int nowID)
    {
        _nowAttribute.UpdateAttributeByID(nowID);
        // Makes the next-level block visible for any nonzero id. The early returns below leave it
        // visible, but ShowInfoPanel sets it again afterwards.
        _newAttributeParent.SetActive(nowID != 0);
        FashionData.Fashion fd = SingleInstance<FashionData>.Instance.GetFashionDataByID(nowID);
        // Without a FreestyleDef there is no level data, so the next-level parts keep their
        // previous content.
        if (fd.freestyleDef == null)
        {
            return;
        }

        // The next-view button only exists when a next definition does. With m_next_id 0 nothing
        // further is shown, so the method stops.
        _btnNext.gameObject.SetActive(fd.freestyleDef.m_next_id != 0);
        if (fd.freestyleDef.m_next_id == 0)
            return;

        //  这里需要查一下下级的星级数据
        FreestyleDef fdc = SingleInstance<FreestyleDefManager>.Instance.GetDataByID(fd.freestyleDef.m_next_id);
        // The next star row uses the next definition's own m_level and m_max_level, looked up by
        // m_next_id.
        _newStartGrid.SetStart(fdc.m_level, fdc.m_max_level);
        _newAttribute.UpdateAttributeByFreeDef(nowID, fd.freestyleDef.m_next_id);
    }

    public void UpdateStartGrid(int nowID)
    {
        FashionData.Fashion fd = SingleInstance<FashionData>.Instance.GetFashionDataByID(nowID);
        // Like UpdateAttributeByitemID this returns early when freestyleDef is null.
        if (fd.freestyleDef == null)
            return;
        // The current star row comes from this fashion's own definition. The next row is set again
        // below, the same way UpdateAttributeByitemID sets it.
        _nowStartGrid.SetStart(fd.freestyleDef.m_level, fd.freestyleDef.m_max_level);

        if (fd.freestyleDef.m_next_id == 0)
            return;

        //  这里需要查一下下级的星级数据
        FreestyleDef fdc = SingleInstance<FreestyleDefManager>.Instance.GetDataByID(fd.freestyleDef.m_next_id);
        _newStartGrid.SetStart(fdc.m_level, fdc.m_max_level);
    }

    private void UpdateMaterialBtn(int fashionItemID)
    {
        // The fashion id doubles as the FreestyleDef id, and the star-up cost comes from that
        // definition's m_cost_item.
        FreestyleDef fd = SingleInstance<FreestyleDefManager>.Instance.GetDataByID(fashionItemID);
        if (fd == null)
            return;
        Helpers.GetMaterialID(fd.m_cost_item, out _materialLeftID, out _materialRightID, out _materialLeftNum, out _materialRightNum);
        
        Item itemLeft = SingleInstance<FashionMaterialData>.Instance.GetItemByID(_materialLeftID);
        // Owned material: shows the owned count against the need. Configured but not owned: a new
        // Item supplies the icon and the owned count shows as 0. A zero id draws nothing.
        if (itemLeft != null && _materialLeftID != 0)
        {
            _itemLeft.SetView(itemLeft.Icon, itemLeft.number, _materialLeftNum, itemLeft);
        }
        else if (itemLeft == null && _materialLeftID != 0)
        {
            _itemLeft.SetView(new Item(_materialLeftID).Icon, 0, _materialLeftNum, itemLeft);
        }

        Item itemRight = SingleInstance<FashionMaterialData>.Instance.GetItemByID(_materialRightID);
        if (itemRight != null && _materialRightID != 0)
        {
            _itemRight.SetView(itemRight.Icon, itemRight.number, _materialRightNum, itemRight);
        }
        else if (itemRight == null && _materialRightID != 0)
        {
            _itemRight.SetView(new Item(_materialRightID).Icon, 0, _materialRightNum, itemRight);
        }

        if (itemLeft != null)
        {
            // The required count is enough: for example, owning 5 with 5 needed gives true, while
            // owning 3 gives false.
            _enoughLeftMaterail = (itemLeft.number) >= _materialLeftNum;
        }
        if (itemRight != null)
        {
            _enoughRightMaterail = (itemRight.number) >= _materialRightNum;
        }

        // A zero right id means a single-material cost, so right counts as satisfied, left moves
        // to the middle and the right slot is hidden.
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
    }

    public void ShowPanel(int fashionItemID)
    {
        ShowInfoPanel(fashionItemID);
    }

    /// <summary>
    /// 时装过期之后的响应（如果过期的不是当前这件时装则不刷新面板）
    /// </summary>
    /// <param name="fashionItemID">Fashion item I.</param>
    public void FashionOverDue(int fashionItemID)
    {
        // Refreshes only when the expired fashion is the one on display, matched by FreestyleDef
        // id.
        if (_fashionData.freestyleDef == null)
        {
            return;
        }
        if (_fashionData.freestyleDef.m_id != fashionItemID)
        {
            return;
        }
        ShowInfoPanel(fashionItemID);
    }
    /// <summary>
    /// 显示详细信息面板
    /// </summary>
    /// <param name="fashionItemID"></param>
    private void ShowInfoPanel(int fashionItemID)
    {
        // _fashionData is loaded first because the wear, add-time and star-up handlers all read it
        // after this refresh.
        _fashionData = SingleInstance<FashionData>.Instance.GetFashionDataByID(fashionItemID);
        UpdateAttributeByitemID(fashionItemID);
        UpdateStartGrid(fashionItemID);
        UpdateMaterialBtn(fashionItemID);
        // fasionTime 0 means no expiry: the time text is empty, the infinite label shows and the
        // add-time button is hidden below. Any other value is formatted by Helpers.ExpireTime.
        _timeText.text = _fashionData.fasionTime == 0 ? string.Empty : Helpers.ExpireTime((long)_fashionData.fasionTime);
        _infiniteText.gameObject.SetActive(_fashionData.fasionTime == 0);
        UILabel label = _wearBtn.transform.Find("Text").GetComponent<UILabel>();
        label.text = !_fashionData.Is_Wear ? _wear : _unWear;
        // Returns to the current-attribute view. If that view is already selected, the call
        // returns at once, and the lines below force the same final state either way.
        OnViewNowAttributeClick(new GameObject());
        IsShowNextAttribute = false;
        _nowAttribute.gameObject.SetActive(true);
        _newAttributeParent.SetActive(IsShowNextAttribute);
        // Puts the button straight back in its lower slot, the position that matches the current
        // view.
        _btnNext.transform.localPosition = _btnChangeVec3[0];
        _addTimeBtn.SetActive(_fashionData.fasionTime != 0);
        gameObject.SetActive(true);
    }
}
