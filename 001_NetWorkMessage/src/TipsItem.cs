/*
 * One selectable material entry in a FashionTipsPanel. SetView stores the item and its owning
 * panel and prepares the icon, quality frame and price text. OnClick asks the panel to clear every
 * entry's selection, marks this one and passes the item details to the panel for display.
 */
using UnityEngine;
using SingleInstance;

public class TipsItem : MonoBehaviour
{

    private UISprite _quality;
    private UISprite _iconSprite;

    private UILabel _numberText;

    private GameObject _addMaterial;

    private GameObject _selectObj;

    private FashionTipsPanel _FTp;

    private Item _item;

    private string _priceText;

    private bool isInit = false;

    void Start()
    {
        _iconSprite = transform.FindChild("Icon").GetComponent<UISprite>();

        _selectObj = transform.Find("Select").gameObject;

        _quality = transform.Find("Qua").GetComponent<UISprite>();

        UIEventListener.Get(gameObject).onClick = OnMaterialClick;
        isInit = true;
    }

    public void SetView(Item item, FashionTipsPanel ftp)
    {
        // Runs Start by hand when SetView arrives before Unity has called Start, so the sprites
        // and the select mark are found first.
        if (!isInit)
        {
            Start();
        }

        _item = item;
        _iconSprite.spriteName = _item.Icon;
        _quality.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(_item.Quality);

        _FTp = ftp;
        // The price line fills the localized template with the item's BuyValue, so the template
        // must use a {0} placeholder.
        string aimString = SingleInstance<LanguageManager>.Instance.GetValueById(970065);
        _priceText = string.Format(aimString, item.BuyValue);
    }





    public void ResetSelect()
    {
        if (_selectObj.activeSelf)
        {
            _selectObj.SetActive(false);
        }
    }

    private void OnMaterialClick(GameObject sender)
    {

    }

    public void OnClick()
    {
        // Clears the selection through the panel before marking this entry, so only one entry
        // shows its select mark at a time.
        _FTp.ResetTipsBtn();
        _selectObj.SetActive(true);
        _FTp.ShowTipsText(_item.Description, _priceText,_item.ItemID,_item);
    }
}
