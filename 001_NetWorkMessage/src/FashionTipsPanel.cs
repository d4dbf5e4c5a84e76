/*
 * Runs the dialog for extending a fashion item with materials or money. Start builds one TipsItem
 * row for each item definition of exchange type and cloth detail type, hides the dialog, and waits
 * for the OpenAddTimePanel event. OpenFashionTips stores the fashion ID, selects the first row and
 * reveals the rows one frame at a time. ShowTipsText stores the material and the priced item that
 * confirm later uses. Confirm sends c2gs_extension_fashion to MapServer only when the money toggle
 * is on and the player has at least the item's BuyValue in gold.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FashionTipsPanel : MonoBehaviour {
    const string READCOLOR = "[FF0000]";
    const string GREENCOLOR = "[00FF00]";
    const float offset_x = 116f;
    /// <summary>
    /// One TipsItem per matching item definition, in the order the definition dictionary enumerates
    /// them.
    /// </summary>
    List<TipsItem> _fashionMatList = new List<TipsItem>();

    string _buyText;
    int _fashionID;
    int _materialID;
    /// <summary>
    /// Money-payment toggle; the Icon child under Buy mirrors it, and it is cleared after each
    /// send.
    /// </summary>
    bool Is_selectMoney = false;
    Item _item;
    UIGrid _uiGrid;
    UILabel _timeText;
    UILabel _buyLable;
    GameObject _confirmBtn;
    GameObject _cancelBtn;
    GameObject _closeBtn;
    GameObject _prefab;
    GameObject _toggle;

	void Start () {
        _timeText = transform.Find("TimeText").GetComponent<UILabel>();
        _confirmBtn = transform.Find("OkBtn").gameObject;
        _cancelBtn = transform.Find("CancelBtn").gameObject;
        _prefab = transform.Find("Scroll View/Grid/Item").gameObject;
        _uiGrid = transform.Find("Scroll View/Grid").GetComponent<UIGrid>();
        _closeBtn = transform.Find("Close").gameObject;
        GameObject buyBtn = transform.Find("Buy").gameObject;
        _toggle = buyBtn.transform.Find("Icon").gameObject;
        _toggle.SetActive(Is_selectMoney);
        UILabel confirmText = _confirmBtn.transform.Find("Label").GetComponent<UILabel>();
        UILabel cancelText = _cancelBtn.transform.Find("Label").GetComponent<UILabel>();
        _buyLable = buyBtn.transform.Find("Label").GetComponent<UILabel>();
        Dictionary<int, ItemDef> mCatchItemProto = ItemDefManager.Instance.data;
        int index = 0;
        // The template row stays hidden; only its copies are used.
        _prefab.SetActive(false);
        foreach (var v in mCatchItemProto) {
            if (v.Value.m_type == ItemBigType.ITEM_SUM_TYPE_EXCHANGE && v.Value.m_detailtype == ItemType.ITEM_TYPE_CLOTH) {
                GameObject obj = NGUITools.AddChild(_uiGrid.gameObject, _prefab);
                // The sibling index and name follow the running count of matched rows, so the
                // first match is "0", the second "1", and so on.
                obj.transform.SetSiblingIndex(index);
                obj.transform.localPosition = new Vector3(offset_x, 0, 0);
                obj.name = index.ToString();
                TipsItem tips = obj.GetComponent<TipsItem>();
                // Each row gets its item and a reference to this panel.
                tips.SetView(new Item(v.Value.m_id), this);
                _fashionMatList.Add(tips);
                index++;
            }
        }
        // Shows every row and repositions the grid after each one.
        _fashionMatList.ForEach(x => { NGUITools.SetActive(x.gameObject, true); _uiGrid.Reposition(); });
        UIEventListener.Get(_cancelBtn).onClick = OnCancelClick;
        UIEventListener.Get(_closeBtn).onClick = OnCancelClick;
        UIEventListener.Get(_confirmBtn).onClick = OnConfirmClick;
        UIEventListener.Get(buyBtn).onClick = OnMoneySelect;
        UIEventManager.Instance.AddEvent<int>(UIEventEnum.OpenAddTimePanel, OpenFashionTips);
        // Hidden once setup is done, so the dialog stays closed until an OpenAddTimePanel event
        // arrives.
        gameObject.SetActive(false);
        confirmText.text = LanguageManager.Instance.GetValueById(970069).ToString();
        cancelText.text = LanguageManager.Instance.GetValueById(960053).ToString();
        _buyText = LanguageManager.Instance.GetValueById(970065).ToString();
	}

    public void ShowTipsText(string str,string moneyText,int materialID,Item item) {
        // Newlines are stripped so the time text shows on one line.
        _timeText.text = str.Replace("\n",string.Empty);
        _buyLable.text = moneyText;
        _materialID = materialID;
        _item = item;
    }

    public void ResetTipsBtn() {
        for(int i = 0;i< _fashionMatList.Count;i++) {
            _fashionMatList[i].ResetSelect();
        }
    }

    void OnCancelClick(GameObject sender) {
        StopCoroutine(SortFashionItem());
        gameObject.SetActive(false);
    }

    void OnConfirmClick(GameObject sender) {
        // Without the money toggle nothing is sent: a message naming the material, text 901586
        // with its {0} filled in, is raised instead.
        if (!Is_selectMoney) {
            string str = LanguageManager.Instance.GetValueById(901586);
            str = str.Replace("{0}", new Item(_materialID).Name);
            UIEventManager.Instance.OnEvent(UIEventEnum.NewMessage, str);
            return;
        }
        // With too little gold the dialog closes and the no-gold prompt shows, so no request goes
        // out.
        if (GameGlobalData.Instance.playerData.m_gold < _item.BuyValue && Is_selectMoney) {
            gameObject.SetActive(false);
            UIHelper.ShowNoGold();
            return;
        }
        ProtoNetWorkMessage.c2gs_extension_fashion fashion = new ProtoNetWorkMessage.c2gs_extension_fashion();
        fashion.fashionId = _fashionID;
        // A material ID of 0 is replaced by a fixed item ID; piontType is 1 for money.
        fashion.itemId = _materialID != 0 ? _materialID : 31400001;
        fashion.piontType = Is_selectMoney ? 1 : 0;
        Debug.LogError("发送的 时装ID" + _fashionID + "发送的材料ID " + _materialID);
        MapServer.instance.Send(fashion, ProtoNetWorkMessage.GameCode.cmd_c2gs_extension_fashion);
        // Clears the toggle so the next opening starts with money unselected.
        Is_selectMoney = false;
        _toggle.SetActive(Is_selectMoney);
        gameObject.SetActive(false);
    }

    public void OpenFashionTips(int ID) {
        // The Unity object test skips activation when the panel's object has been destroyed.
        if (gameObject)
            gameObject.SetActive(true);
        _uiGrid.enabled = true;
        _fashionID = ID;
        // Hides all rows and selects the first as the default choice; SortFashionItem then shows
        // them again one by one.
        _fashionMatList.ForEach(x => { NGUITools.SetActive(x.gameObject, false); });
        if(_fashionMatList.Count > 0) {
            _fashionMatList[0].OnClick();
        }
        StopCoroutine(SortFashionItem());
        StartCoroutine(SortFashionItem());
    }

    IEnumerator SortFashionItem() {
        for (int i = 0; i < _fashionMatList.Count; i++) {
            // Waits until the end of the frame before each row, so with three rows the list fills
            // in over three frames, repositioning the grid each time.
            yield return new WaitForEndOfFrame();
            NGUITools.SetActive(_fashionMatList[i].gameObject, true);
            _uiGrid.Reposition();
        }
    }

    void OnMoneySelect(GameObject sender) {
        Is_selectMoney = !Is_selectMoney;
        _toggle.SetActive(Is_selectMoney);        
    }

    void OnDestroy() {
        UIEventManager.Instance.RemoveEvent<int>(UIEventEnum.OpenAddTimePanel, OpenFashionTips);
    }
}
