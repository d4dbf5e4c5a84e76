/*
 * Shows up to 50 reward items split into pages of ten, with one indicator dot per page.
 * OnOpenRewordBox first destroys the previous pages and dots. It then builds one grid and one dot
 * for each page, fills the grids in order and shows page 0. A horizontal drag moves _nowPage by
 * one within bounds and calls UpdatePage. The drag can land on a page's icon grid, or on an item,
 * which forwards it through the UIEventManager event that Start registers and OnDestroy removes.
 * Close clicks and OpenLargePanel go to the parent UIRewordPanel.
 */
using UnityEngine;
using System.Collections.Generic;
public class LargeReword : MonoBehaviour
{
    [SerializeField] const int _maxNum = 5;
    //各种预设
    [SerializeField] GameObject _goodPre;
    [SerializeField] GameObject _gridPre;
    [SerializeField] GameObject _gridParent;
    [SerializeField] GameObject _pointGrid;
    [SerializeField] GameObject _pointPre;
    //关闭按钮
    [SerializeField] public List<GameObject> _closeList = new List<GameObject>();
    //存放的物品,每个物品下有10个物品
    [SerializeField]
    List<GameObject> _goodList = new List<GameObject>();
    //每个grid下的点
    [SerializeField]
    List<GameObject> _pointList = new List<GameObject>();
	//const 点的状态
	const string _pointHideName = "1icon_fanleidianhui";
	const string _pointShowName = "1icon_fanleidian";
	//当前页面
	int _nowPage;

    void Start()
    {

        for(int i = 0; i < _closeList.Count;i++)
        {
            UIEventListener.Get(_closeList[i]).onClick = OnCloseClick;
        }
        //注册拖拽监听
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<GameObject, Vector2>(UIEventEnum.MainPlayerOpenDragRewordBox, BoxDragCallBack);
    }

    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<GameObject, Vector2>(UIEventEnum.MainPlayerOpenDragRewordBox, BoxDragCallBack);
    }

    void Update()
    {
    }

    public void OnOpenRewordBox(List<Item> itemList, List<int> CountList)
    {
        // An empty list returns before anything is destroyed, so the previously built pages stay
        // on screen.
        if (itemList.Count == 0)
        {
            return;
        }
        DestoryAllChild();
        //将每个物品必须按照10个为一页，排序
        int itemCount;
        // Items past the 50th are not shown.
        if (itemList.Count >= 50)
        {
            itemCount = 50;
        }
        else
        {
            itemCount = itemList.Count;
        }
        // One page per ten items, rounded up; for example 23 items give Ceil(2.3) = 3 pages and
        // dots.
        int gridCount = (int)Mathf.Ceil(itemCount * 1f / 10);
        int panelPage = 1;
        for (int i = 0; i < gridCount; i++)
        {
            GameObject point = NGUITools.AddChild(_pointGrid, _pointPre);
            point.SetActive(true);
            _pointList.Add(point);

            GameObject grid = NGUITools.AddChild(_gridParent, _gridPre);

            _goodList.Add(grid);
        }
        // The loop index is 1-based, so the page advances after every tenth item: items 1 to 10
        // fill page 0 and items 11 to 20 fill page 1.
        for (int i = 1; i <= itemCount; i++)
        {
            int _pageIndex = panelPage - 1;
            // The grid prefab must contain a child named "IconGrid"; this is the parent for the
            // item clones.
            GameObject tmpParent = _goodList[_pageIndex].transform.FindChild("IconGrid").gameObject;
            GameObject good = NGUITools.AddChild(tmpParent, _goodPre);
            //给物品添加拖拽监听
            UIEventListener.Get(tmpParent).onDrag = BoxDragCallBack;
            // CountList is read at the same index as itemList, so it must hold at least itemCount
            // entries.
            good.GetComponent<RewordItem>().SetItem(itemList[i - 1], CountList[i - 1]);
            good.SetActive(true);
            if (i % 10 == 0)
            {
                panelPage = panelPage + 1;
            }
        }
        //更改页面
        _nowPage = 0;
        UpdatePage(0);
    }
    #region 删除方法 销毁所有物品
    public void DestoryAllChild()
    {
        for (int i = 0; i < _goodList.Count; i++)
        {
            NGUITools.Destroy(_goodList[i]);
        }
        _goodList.Clear();
        for (int i = 0; i < _pointList.Count; i++)
        {
            NGUITools.Destroy(_pointList[i]);
        }
        _pointList.Clear();
    }
    #endregion


    void UpdatePage(int nowPage)
    {
        // A page index past the last page leaves the current display as it is.
        if (nowPage > _goodList.Count - 1)
        {
            return;
        }

        // All pages are hidden first, so exactly one page is visible afterwards.
        for (int i = 0; i < _goodList.Count; i++)
        {
            _goodList[i].SetActive(false);
        }
        _goodList[nowPage].SetActive(true);
        _goodList[nowPage].transform.GetComponentInChildren<UIGrid>().enabled = true;

        // Every dot gets the hidden sprite, and then the current page's dot gets the shown sprite.
        for (int i = 0; i < _pointList.Count; i++)
        {
            _pointList[i].GetComponent<UISprite>().spriteName = _pointHideName;
        }
        _pointList[nowPage].GetComponent<UISprite>().spriteName = _pointShowName;
        _pointList[nowPage].GetComponentInParent<UIGrid>().enabled = true;
    }

    public void OpenLargePanel()
    {
        GetComponentInParent<UIRewordPanel>().OpenLargePanel();
    }
    void OnCloseClick(GameObject sender)
    {
        GetComponentInParent<UIRewordPanel>().CloseCallBack();
    }

    void BoxDragCallBack(GameObject sender, Vector2 vec)
    {
        print("NowPage" + _nowPage + "      _goodList.Count " + _goodList.Count);
        // A drag with negative x moves to the next page and a drag with positive x moves back;
        // zero x does nothing.
        if (vec.x < 0)
        {

            // On the last page the index stays clamped; with 3 pages and _nowPage 2, a left drag
            // keeps it at 2 and the page is not redrawn.
            if (_nowPage >= _goodList.Count - 1)
            {
                _nowPage = _goodList.Count - 1;
                return;
            }
            _nowPage++;
            UpdatePage(_nowPage);

        }
        else if (vec.x > 0)
        {
            // On page 0 a right drag keeps the index at 0.
            if ((_nowPage - 1) < 0)
            {
                _nowPage = 0;
                return;
            }
            _nowPage--;
            UpdatePage(_nowPage);
        }
    }
}
