/*
 * Shows one material slot in the fashion UI: an icon, a coloured count label and an optional
 * "None" marker. SetView sets the icon, and its full form also colours the count and decides
 * whether a click is ignored. A click that is not ignored sets UIGetPath.m_itemId to the slot's
 * item and opens that UI.
 */
using UnityEngine;

public class FasionMaterialItem : MonoBehaviour {
    const string READCOLOR = "[FF0000]";
    const string GREENCOLOR = "[00FF00]";
    UISprite _iconSprite;
    GameObject _addMaterial;
    UILabel _numberText;
    bool _isUnlock;
    Item m_item;
    /// <summary>
    /// "None" and "Text" children are optional here; SetView looks for "Text" again if it was
    /// missing.
    /// </summary>
    void Awake() {
        _iconSprite = GetComponent<UISprite>();
        Transform add = transform.Find("None");
        if (add != null) {
            _addMaterial = add.gameObject;
        }
        Transform text = transform.Find("Text");
        if (text != null) {
            _numberText = text.GetComponent<UILabel>();
        }
    }

	void Start () {
        UIEventListener.Get(gameObject).onClick = OnMaterialClick;
	}

    public void SetView(string sprName) {
        _iconSprite.spriteName = sprName;
    }

    public void SetView(string sprName,int minNum,int maxNum,Item item) {
        m_item = item;
        _iconSprite.spriteName = sprName;
        if (_addMaterial != null) {
            _addMaterial.SetActive(minNum == 0);
        }
        // NGUI colour tags: for example minNum 2 and maxNum 5 give a red "(2/5)", while 5/5 gives
        // a green "(5/5)".
        string textString = READCOLOR + "(" + minNum + "/" + maxNum + ")" + "[-]";
        string textString2 = GREENCOLOR + "(" + minNum + "/" + maxNum + ")" + "[-]";
        if (_numberText == null) {
            Transform text = transform.Find("Text");
            _numberText = text.GetComponent<UILabel>();
        }
        _numberText.text = minNum < maxNum ? textString : textString2;
        if (_addMaterial != null) {
            // This assignment replaces the one made from minNum == 0: the marker shows whenever
            // minNum is below maxNum.
            _addMaterial.SetActive(minNum < maxNum ? true : false);
        }
        // True only when minNum is strictly greater, so 5/5 still opens the get-path UI on click
        // while 6/5 does not.
        _isUnlock = minNum > maxNum ? true : false;
    }

    void OnMaterialClick(GameObject sender) {
        if (_isUnlock) return;
        if (m_item == null) return;
        UIGetPath.m_itemId = m_item.ItemID;
        UIManager.instance.OpenUI<UIGetPath>(PanelShowStyle.Nomal);
    }
}
