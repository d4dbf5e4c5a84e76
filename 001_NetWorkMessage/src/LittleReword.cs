/*
 * Compact reward view that shows at most three items, or a single fashion entry, in an icon grid.
 * OnOpenRewordBox and OnFashionBox both destroy the clones from the previous call before adding
 * new copies of the hidden item prefab. The "show all" button asks the parent UIRewordPanel to
 * open the large panel. A click on the child named "Texture" closes through the same panel.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 小物品奖励
/// </summary>
public class LittleReword : MonoBehaviour
{
    //存放物品
    [SerializeField]
    List<GameObject> _goodList = new List<GameObject>();
    //物品预设
    [SerializeField] GameObject _goodPre;
    //物品grid
    [SerializeField] GameObject _iconGrid;
    //btn查看全部
    [SerializeField] GameObject _btnShowAll;
    //btn text
    [SerializeField] UILabel _ShowAll;
    [SerializeField] UIRewordPanel _UIRewordPanel;
    [SerializeField] const string _btnText = "확인";
    void Start()
    {
        #region prefab init
        // The template stays inactive so that only the clones appear; each clone is activated
        // after it is created.
        _goodPre.SetActive(false);
        #endregion

        UIEventListener.Get(_btnShowAll).onClick = ShowAllItem;
        // The prefab must contain a child named "Texture", or FindChild returns null here.
        GameObject Texture = transform.FindChild("Texture").gameObject;
        UIEventListener.Get(Texture).onClick = OnCloseClick;
        // This lookup replaces any panel reference assigned in the inspector with the nearest
        // UIRewordPanel among the parents.
        _UIRewordPanel = GetComponentInParent<UIRewordPanel>();


    }

    void Update()
    {
    }

    /// <summary>
    /// 通知显示小物品
    /// </summary>
    /// <param name="itemList">物品链表</param>
    public void OnOpenRewordBox(List<Item> itemList, List<int> countList)
    {
        //按钮显示
        _ShowAll.text = _btnText;
        DestoryAllChild();
        int itemCount;
        // At most three items are shown; with 5 items only indexes 0 to 2 are used, and countList
        // is read at the same indexes.
        if (itemList.Count >= 3)
        {
            itemCount = 3;
        }
        else
        {
            itemCount = itemList.Count;
        }
        for (int i = 0; i < itemCount; i++)
        {

            GameObject good = NGUITools.AddChild(_iconGrid, _goodPre);
            good.SetActive(true);
            good.GetComponent<RewordItem>().SetItem(itemList[i], countList[i]);
            _goodList.Add(good);
            _iconGrid.GetComponent<UIGrid>().enabled = true;
        }

    }
    public void OnFashionBox(int freeStyleID)
    {
        DestoryAllChild();
        GameObject good = NGUITools.AddChild(_iconGrid, _goodPre);
        good.SetActive(true);
        good.GetComponent<RewordItem>().SetItem(freeStyleID);
        _goodList.Add(good);
        _iconGrid.GetComponent<UIGrid>().enabled = true;
    }
    /// <summary>
    /// 查看全部按钮的显示
    /// </summary>
    public void ShowAllItem(bool Show)
    {
        // The public overload takes a bool and toggles the button; the private overload with the
        // same name is the click handler that opens the full list.
        _btnShowAll.SetActive(Show);
    }
    /// <summary>
    /// 显示全部物品
    /// </summary>
    /// <param name="sender"></param>
    private void ShowAllItem(GameObject sender)
    {
        _UIRewordPanel.OpenLargePanel();

    }
    private void OnCloseClick(GameObject sender)
    {
        _UIRewordPanel.CloseCallBack();
    }

    /// <summary>
    /// 销毁所有的物品
    /// </summary>
    public void DestoryAllChild()
    {
        //  _goodList的 类型 是 GameObject
        for (int i = 0; i < _goodList.Count; i++)
        {
            // Only clones recorded in _goodList are destroyed, so the prefab template under the
            // grid is kept.
            NGUITools.Destroy(_goodList[i]);
        }
        _goodList.Clear();
    }
}
