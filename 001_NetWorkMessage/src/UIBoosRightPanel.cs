/*
 * Builds and manages the scrollable grid of world-boss entries for two categories, rare and elite.
 * Awake creates one hidden UIBoosItem per boss from WorldBossManager and subscribes three UI
 * events, which OnDestroy removes again. ShowRarePanel and ShowElitesPanel hide everything, then
 * activate the entries whose level window contains the given level and collect them in m_sortList.
 * They sort those entries and set the scroll limit, while ShowBoosPanel hides the entries and
 * shows the left and right parts instead. FixedUpdate toggles the up and down arrows from the
 * scroll view's position against _minPos and _maxPos, and RefData reloads info into existing
 * entries by matching def ids.
 */
using UnityEngine;
using System.Collections.Generic;
using SingleInstance;

public class UIBoosRightPanel : MonoBehaviour
{
    /// <summary>
    /// The arrows appear only when more than six entries are visible; six or fewer fit without
    /// scrolling cues.
    /// </summary>
    const int LowShowItem = 6;
    [SerializeField] private GameObject _parentNode;
    [SerializeField] private GameObject ItemPrefab;
    [SerializeField] private GameObject _right;
    [SerializeField] private GameObject _left;
    [SerializeField] private GameObject _upArrow;
    [SerializeField] private GameObject _downArrow;
    [SerializeField] private Transform _scrollView;

    /// <summary>
    /// The up arrow is shown only once the scroll view's local y rises above 280.
    /// </summary>
    private float _minPos = 280;
    /// <summary>
    /// Recomputed by ShowRarePanel and ShowElitesPanel from the visible count.
    /// </summary>
    private float _maxPos;
	private int bossItemsCount;
    /// <summary>
    /// Set from outside through OnChangeToModelPanel; while it is true, FixedUpdate keeps both
    /// arrows hidden and skips the position checks.
    /// </summary>
    private bool isChangeToModelPanel;
    List<UIBoosItem> _RareBoosItem;
    List<UIBoosItem> _ElitesBoosItem;
    /// <summary>
    /// Holds only the entries chosen by the last ShowRarePanel or ShowElitesPanel call;
    /// SortingBossItem, including the one in RefData, orders only these.
    /// </summary>
    List<UIBoosItem> m_sortList;
    void Awake()
    {
        _RareBoosItem = new List<UIBoosItem>();
        _ElitesBoosItem = new List<UIBoosItem>();
        m_sortList = new List<UIBoosItem>();

        // 初始化世界boss的物品
        List<WorldBossInfo> rareInfo = SingleInstance<WorldBossManager>.instance.GetRareList();

        for (int i = 0; i < rareInfo.Count; i++)
        {
            // Every boss gets its own clone under _parentNode; which ones are visible is decided
            // later by level.
            GameObject obj = NGUITools.AddChild(_parentNode, ItemPrefab);
            UIBoosItem m_bossItem = obj.GetComponent<UIBoosItem>();
            m_bossItem.SetItemInfo(rareInfo[i]);
            // Clones start hidden whatever the template's state, so nothing shows until a Show
            // call selects entries.
            if (obj.activeSelf)
            {
                obj.SetActive(false);
            }
            _RareBoosItem.Add(m_bossItem);
        }

        // 初始化精英boss物品
        List<WorldBossInfo> elitesInfo = SingleInstance<WorldBossManager>.instance.GetElitesList();

        for (int i = 0; i < elitesInfo.Count; i++)
        {
            GameObject obj = NGUITools.AddChild(_parentNode, ItemPrefab);
            UIBoosItem m_bossItem = obj.GetComponent<UIBoosItem>();
            m_bossItem.SetItemInfo(elitesInfo[i]);
            if (obj.activeSelf)
            {
                obj.SetActive(false);
            }
            _ElitesBoosItem.Add(m_bossItem);
        }
        // The template is deactivated only after cloning, which is why each clone is checked and
        // hidden above.
        ItemPrefab.SetActive(false);

        SingleInstance<UIEventManager>.Instance.AddEvent<int>(UIEventEnum.ShowRarePanel, ShowRarePanel);
        SingleInstance<UIEventManager>.Instance.AddEvent<int>(UIEventEnum.ShowElitesPanel, ShowElitesPanel);
        SingleInstance<UIEventManager>.Instance.AddEvent(UIEventEnum.ShowBoosPanel, ShowBoosPanel);
    }

    void FixedUpdate()
    {
        if (isChangeToModelPanel == true)
        {
            if (_upArrow.activeSelf == true)
            {
                _upArrow.SetActive(false);
            }
            if (_downArrow.activeSelf == true)
            {
                _downArrow.SetActive(false);
            }
            return;
        }

        // 不满足条件，上下箭头不显示
        if (bossItemsCount <= LowShowItem)
        {
            if (_upArrow.activeSelf == true)
            {
                _upArrow.SetActive(false);
            }
            if (_downArrow.activeSelf == true)
            {
                _downArrow.SetActive(false);
            }
            return;
        }

        Vector3 pos = _scrollView.localPosition;

        // 上箭头控制条件
        if (pos.y <= _minPos)
        {
            if (_upArrow.activeSelf == true)
            {
                _upArrow.SetActive(false);
            }
        }
        else
        {
            if (_upArrow.activeSelf == false)
            {
                _upArrow.SetActive(true);
            }
        }

        // 下箭头控制条件
        if (_scrollView.localPosition.y >= _maxPos)
        {
            if (_downArrow.activeSelf == true)
            {
                _downArrow.SetActive(false);
            }
        }
        else
        {
            if (_downArrow.activeSelf == false)
            {
                _downArrow.SetActive(true);
            }
        }
    }

    public void OnChangeToModelPanel(bool changeState)
    {
        isChangeToModelPanel = changeState;
    }

    // 显示稀世boss
    void ShowRarePanel(int level)
    {
        ResetItems();
        m_sortList.Clear();
        bossItemsCount = 0;
        for (int i = 0; i < _RareBoosItem.Count; i++)
        {
            WorldBossInfo bossInfo = _RareBoosItem[i].GetWorldBossInfo();
            // m_showlevle holds "min,max" and both ends are inclusive: "30,50" shows the entry for
            // levels 30 to 50. A value that int.Parse cannot read, or one without a second part,
            // throws here.
            string[] str = bossInfo.m_def.m_showlevle.Split(',');
            if (level >= (int.Parse(str[0])) && level <= int.Parse(str[1]))
            {
                if (_RareBoosItem[i].gameObject.activeSelf == false)
                {
                    _RareBoosItem[i].gameObject.SetActive(true);
                }
                m_sortList.Add(_RareBoosItem[i]);
                bossItemsCount++;
            }
        }
        if (_parentNode.activeSelf == false)
        {
            _parentNode.SetActive(true);
        }
        SortingBossItem();
        // 设置底部ui的最大值
        _maxPos = (bossItemsCount / 3 - 1) * 360;
    }
    void ShowElitesPanel(int level)
    {
        ResetItems();
        m_sortList.Clear();
        bossItemsCount = 0;

        for (int i = 0; i < _ElitesBoosItem.Count; i++)
        {
            WorldBossInfo bossInfo = _ElitesBoosItem[i].GetWorldBossInfo();
            string[] str = bossInfo.m_def.m_showlevle.Split(',');
            if (level >= (int.Parse(str[0])) && level <= int.Parse(str[1]))
            {
                if (_ElitesBoosItem[i].gameObject.activeSelf == false)
                {
                    _ElitesBoosItem[i].gameObject.SetActive(true);
                }
                m_sortList.Add(_ElitesBoosItem[i]);
                bossItemsCount++;
            }
        }
        if (_parentNode.activeSelf == false)
        {
            _parentNode.SetActive(true);
        }
        SortingBossItem();
        _maxPos = (bossItemsCount / 3 - 1) * 360;
    }
    /// <summary>
    /// ResetItems hides _right and _left first, so this leaves only those two parts visible, with
    /// every entry and the grid parent hidden.
    /// </summary>
    void ShowBoosPanel()
    {
        ResetItems();
        if (_right.activeSelf == false)
        {
            _right.SetActive(true);
        }
        if (_left.activeSelf == false)
        {
            _left.SetActive(true);
        }
    }

    /// <summary>
    /// Hides the left and right parts, every rare and elite entry and the grid parent, so each Show
    /// call starts from an empty view.
    /// </summary>
    void ResetItems()
    {
        if (_right.activeSelf == true)
        {
            _right.SetActive(false);
        }
        if (_left.activeSelf == true)
        {
            _left.SetActive(false);
        }
        for (int i = 0; i < _RareBoosItem.Count; i++)
        {
            if (_RareBoosItem[i].gameObject.activeSelf == true)
            {
                _RareBoosItem[i].gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < _ElitesBoosItem.Count; i++)
        {
            if (_ElitesBoosItem[i].gameObject.activeSelf == true)
            {
                _ElitesBoosItem[i].gameObject.SetActive(false);
            }
        }

        if (_parentNode.activeSelf == true)
        {
            _parentNode.SetActive(false);
        }
    }

	// 更新怪物数据
    public void RefData()
    {
        // Entries are matched by def id, and an entry whose id is not in the new list keeps its
        // old info. Visibility is unchanged, and a boss with no existing entry gets none.
        List<WorldBossInfo> rareInfo = SingleInstance<WorldBossManager>.instance.GetRareList();
        // 刷新Boss
        for (int i = 0; i < _RareBoosItem.Count; i++)
        {
            for (int j = 0; j < rareInfo.Count; j++)
            {
                if (_RareBoosItem[i].GetWorldBossInfo().m_def.m_id == rareInfo[j].m_def.m_id)
                {
                    _RareBoosItem[i].SetItemInfo(rareInfo[j]);
                    break;
                }
            }
        }
        List<WorldBossInfo> elitesInfo = SingleInstance<WorldBossManager>.instance.GetElitesList();
        // 刷新elitesBoss
        for (int i = 0; i < _ElitesBoosItem.Count; i++)
        {
            for (int j = 0; j < elitesInfo.Count; j++)
            {
                if (_ElitesBoosItem[i].GetWorldBossInfo().m_def.m_id == elitesInfo[j].m_def.m_id)
                {
                    _ElitesBoosItem[i].SetItemInfo(elitesInfo[j]);
                    break;
                }
            }
        }
        SortingBossItem();
    }
    void OnDestroy()
    {
        SingleInstance<UIEventManager>.Instance.RemoveEvent<int>(UIEventEnum.ShowRarePanel, ShowRarePanel);
        SingleInstance<UIEventManager>.Instance.RemoveEvent<int>(UIEventEnum.ShowElitesPanel, ShowElitesPanel);
        SingleInstance<UIEventManager>.Instance.RemoveEvent(UIEventEnum.ShowBoosPanel, ShowBoosPanel);
    }

    /// <summary>
    /// UI排序：存活的在前，再按等级排序
    /// </summary>
    void SortingBossItem() 
    {
        // Starting at 1 leaves sibling index 0 to the child that already holds it.
        int inspecterIndex = 1;
        List<UIBoosItem> Surcival = new List<UIBoosItem>();
        List<UIBoosItem> Die = new List<UIBoosItem>();

        int count = m_sortList.Count;
        for (int i = 0; i < count; i++)
        {
            //1.sort by isSurvival
            UIBoosItem item = m_sortList[i];
            if (item.GetWorldBossInfo().m_bAlive)
                Surcival.Add(item);
            else 
                Die.Add(item);
        }
        // Alive entries come first and dead ones after, each group in ascending level: alive at
        // levels 50 and 30 and dead at 20 give 30, 50, 20. List.Sort is not stable, so entries
        // with equal levels may swap.
        Surcival.Sort((x,y)=>{ return x.BossLevel.CompareTo(y.BossLevel); });
        Die.Sort((x, y) => { return x.BossLevel.CompareTo(y.BossLevel); });

        Surcival.ForEach(x =>
        {
            x.transform.SetSiblingIndex(inspecterIndex);
            inspecterIndex++;
        });

        Die.ForEach(x =>
        {
            x.transform.SetSiblingIndex(inspecterIndex);
            inspecterIndex++;
        });
        // The grid lays children out in the new sibling order, and the scroll view then returns to
        // its start.
        _parentNode.GetComponent<UIGrid>().Reposition();
        _scrollView.GetComponent<UIScrollView>().ResetPosition();
    }
}
