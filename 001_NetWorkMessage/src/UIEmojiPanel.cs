/*
 * Builds a grid of emoji buttons and registers their codes in the shared Helpers.EmojiData map.
 * Clicks are reported through the action given to SetAction, and clicking the mask hides the
 * panel.
 */
using UnityEngine;
using System;
using SingleInstance;

public class UIEmojiPanel : MonoBehaviour
{
    Transform _myTransform;

    GameObject _itemPanel;
    GameObject _itemPrefab;

    Action<string> _action;

    void Awake()
    {
        _myTransform = transform;
        _itemPanel = _myTransform.Find("Panel/Grid").gameObject;
        _itemPrefab = _myTransform.Find("emojiObj").gameObject;
        _itemPrefab.SetActive(false);

        UIEventListener.Get(_myTransform.Find("Mask").gameObject).onClick = OnMaskClick;
    }

    void Start()
    {
        SingleInstance<Helpers>.instance.EmojiData.Clear();//清空数据
        int order = 1;
        // Creates 7 rows of 12, so 84 items, spaced 60 units apart with rows running downward. The
        // order is zero-padded, so item 7 is named and drawn as B07 and registered as #07 to B07.
        for (int i = 0; i < 7; ++i)
        {
            for (int j = 0; j < 12; ++j)
            {
                GameObject emojiObj = NGUITools.AddChild(_itemPanel, _itemPrefab);
                emojiObj.SetActive(true);

                string tmp = order >= 10 ? order.ToString() : "0" + order;
                emojiObj.name = "B" + tmp;
                emojiObj.transform.localPosition = new Vector3(j * 60, -i * 60);

                UISprite emojiSprite = emojiObj.GetComponent<UISprite>();
                emojiSprite.spriteName = "B" + tmp; 

                UIEventListener.Get(emojiObj).onClick = OnEmojiClick;

                SingleInstance<Helpers>.instance.EmojiData.Add("#" + tmp, "B" + tmp);
                order++;
            }
        }
    }

    public void SetAction(Action<string> action)
    {
        _action = action;
    }
    
    void OnMaskClick(GameObject go)
    {
        gameObject.SetActive(false);
    }

    void OnEmojiClick(GameObject go)
    {
        // Passes the name wrapped as [#B07]; SetAction must be called before any click, because
        // _action is invoked directly.
        _action("[#" + go.name + "]");
    }
}
