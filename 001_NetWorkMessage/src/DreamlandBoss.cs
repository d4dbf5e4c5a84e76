/*
 * Shows a boss list panel with one item per boss, plus a status line saying how many bosses are
 * currently due. Show fills the shared m_bossList from the monster config of a copy's map, and
 * ShowInfo fills it from the current global map data. Refresh then lays out items from
 * DreamlandManager boss info. Refresh also runs on DreamlandTimeRefresh, which is registered in
 * Awake and removed in OnDestroy. Update recounts due bosses every frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoNetWorkMessage;
using SingleInstance;

public class DreamlandBoss : MonoBehaviour
{
    [SerializeField]
    //部长
    private UILabel m_name;

    [SerializeField]
    //部长职位
    private UILabel m_state;

    [SerializeField]
    //状态
    private UILabel m_text;

    [SerializeField]
    //剩余入场券
    private UILabel m_tickets;

    [SerializeField]
    private GameObject m_content;

    [SerializeField]
    private List<DreamlandBossItem> m_list;

    [SerializeField]
    private UIGrid m_grid;

    [SerializeField]
    private bool _CanClick = false;

    /// <summary>
    /// Show clears this list before filling it, while ShowInfo only appends ids that are not
    /// already listed.
    /// </summary>
    private List<int> m_bossList = new List<int>();

    #region 是否可点击
    public bool GetCanClick()
    {
        return _CanClick;
    }
    #endregion

    void Awake()
    {
        UIEventManager.instance.AddEvent(UIEventEnum.DreamlandTimeRefresh, Refresh);
    }

    void Start()
    {
        // When _CanClick is false the content starts hidden; when it is true the list is built
        // from the global map at start.
        if (!_CanClick)
        {
            m_content.SetActive(false);
        }
        if (_CanClick)
        {
            ShowInfo();
        }
        //部长1名
        m_name.text = Helpers.Language(Define.ID_Dreamland_Extend_BOSSName);
        //部长职位
        m_state.text = Helpers.Language(Define.ID_Dreamland_Extend_BOSSState);
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.DreamlandTimeRefresh, Refresh);
    }

    #region 打开关闭
    public void OnOpen()
    {
        m_content.SetActive(true);
    }

    public void OnClose()
    {
        m_content.SetActive(false);
    }
    #endregion

    #region 梦母巢小BOSS
    public void Show(DreamlandDef def)
    {
        gameObject.SetActive(true);

        XmlConfigMap map = new XmlConfigMap();
        map.LoadFile("Xml/" + Copy_infoDefManager.instance.GetDataByID(def.m_copyid).m_mapID);//地图ID
        MonsterXmlConfig monsterConfig = map.Get<MonsterXmlConfig>();


        m_bossList.Clear();
        // Every monster id is added with no duplicate or definition check.
        for (int i = 0; i < monsterConfig.Data.Count; i++)
        {
            m_bossList.Add(monsterConfig.Data[i].id);
        }
        Refresh();
    }
    #endregion

    #region 大地图Boss
    public void ShowInfo()
    {
        gameObject.SetActive(true);

        MonsterXmlConfig monsterConfig = GameGlobalData.instance.mapData.m_mapData.Get<MonsterXmlConfig>();
        foreach (MonsterInfo info in monsterConfig.Data)
        {
            MonsterPropertyDef def = MonsterPropertyDefManager.instance.GetDataByID(info.id);
            // Only ids that have a property definition are kept, and each id is kept once.
            if (def != null && !m_bossList.Contains(def.m_id))
            {
                m_bossList.Add(def.m_id);
            }
        }
        Refresh();
        m_grid.enabled = true;
    }
    #endregion

    #region 刷新
    void Refresh()
    {
        Helpers.Constitute<DreamlandBossItem>(ref m_list, m_bossList.Count, false);
        // index advances only for bosses that have info, so shown items stay packed at the front;
        // with 5 bosses and 2 lacking info, items 0 to 2 are filled.
        int index = 0;
        foreach (int bossId in m_bossList)
        {
            boss_info info = DreamlandManager.instance.GetBossInfo(bossId);
            if (info != null)
            {
                m_list[index++].OnShow(info.monster_data_id, info, _CanClick);
            }
        }
        for (int i = index; i < m_list.Count; i++)
        {
            // Leftover items are hidden only in non-clickable mode and are left untouched
            // otherwise.
            if (!_CanClick)
            {
                m_list[i].OnHide();
            }
        }
        m_grid.Reposition();

        if (m_tickets != null)
        {
            //剩余入场券
            m_tickets.text = string.Format(Helpers.Language(Define.ID_Dreamland_Ticket_Numver), UIHelper.SetStrColor(20000205, 1));
        }
    }
    #endregion

    void Update()
    {
        long time = Helpers.serverTime;
        int count = 0;
        foreach (int bossId in m_bossList)
        {
            boss_info info = DreamlandManager.instance.GetBossInfo(bossId);
            // A boss counts as due once next_time is at or before server time; next_time 1000 and
            // time 1005 give -5, so it counts.
            if (info != null && (info.next_time - time) <= 0)
            {
                count++;
            }
        }

        // With no due bosses, including an empty list, the red message is shown.
        if (count > 0)
        {
            //剩余1/5部长将在
            m_text.text = string.Format(Helpers.Language(Define.ID_Dreamland_Extend_BOSSYetRefresh), count, m_bossList.Count);
            m_text.color = Color.green;
        }
        else
        {
            //部长们已完成大扫除，无需出动
            m_text.text = Helpers.Language(Define.ID_Dreamland_Extend_BOSSNotRefresh);
            m_text.color = Color.red;
        }
    }

    #region 隐藏
    public void Hide()
    {
        gameObject.SetActive(false);
    }
    #endregion
}
