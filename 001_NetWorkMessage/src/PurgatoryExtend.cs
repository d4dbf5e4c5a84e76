/*
 * Team purgatory reward panel with two pages. Page one lists three progress targets from
 * m_kilo_tower_team_targetaward, and page two lists three rewards from m_kilo_tower_team_award.
 * Each config string holds three ';'-separated entries of the form "count,itemID"; for example,
 * "5,1001" gives count 5 and item 1001. Open parses both strings, fills icons and texts, and
 * rebuilds m_state and m_sendState. The team-progress event then shows select markers on reached
 * targets, the reward-state event swaps them for state markers, and clicks on a target send a
 * request or open an item tip. Open must run first, because events and clicks read the state it
 * builds.
 */
using UnityEngine;
using System.Collections.Generic;
using SingleInstance;

public class PurgatoryExtend : MonoBehaviour
{
    /// <summary>
    /// Toggled opposite to this panel: Open hides it and Close shows it.
    /// </summary>
    [SerializeField]
    GameObject m_hide;

    /// <summary>
    /// Page one. The fields ending in 11, 12 and 13 belong to entries 0, 1 and 2 of the target
    /// config, and Switch flips between this page and m_obj2.
    /// </summary>
    [SerializeField]
    GameObject m_obj1;
    [SerializeField]
    UILabel m_title1;
    [SerializeField]
    UISprite m_icon11;
    [SerializeField]
    UISprite m_icon12;
    [SerializeField]
    UISprite m_icon13;
    [SerializeField]
    GameObject m_state11;
    [SerializeField]
    GameObject m_state12;
    [SerializeField]
    GameObject m_state13;
    [SerializeField]
    GameObject m_select11;
    [SerializeField]
    GameObject m_select12;
    [SerializeField]
    GameObject m_select13;
    [SerializeField]
    UILabel m_text11;
    [SerializeField]
    UILabel m_text12;
    [SerializeField]
    UILabel m_text13;

    /// <summary>
    /// Page two: icons and texts for the three entries of m_kilo_tower_team_award, with no state or
    /// select markers.
    /// </summary>
    [SerializeField]
    GameObject m_obj2;
    [SerializeField]
    UILabel m_title2;
    [SerializeField]
    UISprite m_icon21;
    [SerializeField]
    UISprite m_icon22;
    [SerializeField]
    UISprite m_icon23;
    [SerializeField]
    UILabel m_text21;
    [SerializeField]
    UILabel m_text22;
    [SerializeField]
    UILabel m_text23;

    /// <summary>
    /// Last layer received from the team-progress event. When it equals teamLayers, claims are
    /// blocked and the select markers are hidden.
    /// </summary>
    int m_layer;
    /// <summary>
    /// Keyed by each target's count, with the value set to true once the reward-state event has
    /// reported that count. The entry's position in enumeration, 1 to 3, picks which marker set it
    /// drives.
    /// </summary>
    Dictionary<int, bool> m_state = new Dictionary<int, bool>();
    /// <summary>
    /// Keyed by the count text. A key turns false once its request is sent, so each target sends at
    /// most one request until Open clears the dictionary.
    /// </summary>
    Dictionary<string, bool> m_sendState = new Dictionary<string, bool>();

    /// <summary>
    /// Titles are set once here. The two event handlers are added here and removed in OnDestroy.
    /// </summary>
    void Awake()
    {
        m_title1.text = Helpers.Language(Define.ID_Purgatory_Extend_Title1);
        m_title2.text = Helpers.Language(Define.ID_Purgatory_Extend_Title2);

        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.PurgatoryTeamProgressUpdate, PurgatoryProgressUpdate); 
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.PurgatoryTeamRewardState, Reward); 
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.PurgatoryTeamProgressUpdate, PurgatoryProgressUpdate); 
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.PurgatoryTeamRewardState, Reward); 
    }

    /// <summary>
    /// Targets whose key is below the received layer count as reached. For example, layer 6 becomes
    /// index 5, so a target keyed 5 or less that is not yet flagged hides its state marker and
    /// shows its select marker. A target keyed 6 is reached only when layer 7 arrives.
    /// </summary>
    void PurgatoryProgressUpdate(int index)
    {
        m_layer = index;
        index-=1;
        int i = 0;
        // The counter i maps the nth entry enumerated to the nth marker set, matching the order in
        // which Open added the keys.
        foreach (KeyValuePair<int, bool> s in m_state)
        {
            ++i;
            if (s.Key <= index)
            {
                if (s.Value == false)
                {
                    switch(i)
                    {
                        case 1:
                        m_state11.SetActive(false);
                        m_select11.SetActive(true);
                        break;
                        case 2:
                        m_state12.SetActive(false);
                        m_select12.SetActive(true);
                        break;
                        case 3:
                        m_state13.SetActive(false);
                        m_select13.SetActive(true);
                        break;
                    }
                }
            }
        }

        // At the teamLayers layer all select markers are hidden, the same condition that makes
        // Item11 to Item13 only post a message.
        if (m_layer == SingleInstance<EndlessPurgatoryManager>.instance.teamLayers)
        {
            m_select11.SetActive(false);
            m_select12.SetActive(false);
            m_select13.SetActive(false);
        }
    }

    /// <summary>
    /// Counts not in m_state are ignored. Otherwise the entry is flagged, and that target's select
    /// marker is swapped for its state marker. Flagged entries are skipped by later progress
    /// updates, so the select marker does not come back.
    /// </summary>
    void Reward(int waveN)
    {
        if (m_state.ContainsKey(waveN) == true)
        {
            m_state[waveN] = true;
            int i = 0;
            foreach (KeyValuePair<int, bool> s in m_state)
            {
                ++i;
                if (s.Key == waveN)
                {
                    if (s.Value == true)
                    {
                        switch(i)
                        {
                            case 1:
                            m_state11.SetActive(true);
                            m_select11.SetActive(false);
                            break;
                            case 2:
                            m_state12.SetActive(true);
                            m_select12.SetActive(false);
                            break;
                            case 3:
                            m_state13.SetActive(true);
                            m_select13.SetActive(false);
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Both dictionaries are cleared before refilling, so reopening cannot hit existing keys.
    /// Within one config, though, two entries with the same count make Add throw ArgumentException.
    /// Page one is the page shown first.
    /// </summary>
    public void Open(int waveN)
    {
        gameObject.SetActive(true);
        m_hide.SetActive(false);
        m_obj1.SetActive(true);
        m_obj2.SetActive(false);
        m_sendState.Clear();
        m_state.Clear();
        string[] arr = Helpers.globalVariable.m_kilo_tower_team_targetaward.Split(';');
        // Entries are filled only when the string has exactly three parts; otherwise both
        // dictionaries stay empty and later events find no keys. int.Parse throws FormatException
        // when a count or ID is not a whole number.
        if (arr.Length == 3)
        {
            string[] item = arr[0].Split(',');
            // item[1] is the item ID used for the bag icon. item[0], the count, goes into the text
            // and is the key of both dictionaries: parsed to int for m_state and kept as raw text
            // for m_sendState.
            ItemDef def = SingleInstance<ItemDefManager>.instance.GetDataByID(int.Parse(item[1]));
            m_icon11.spriteName = def.m_bagicon;
            m_state11.SetActive(false);
            m_select11.SetActive(false);
            m_text11.text = string.Format(Helpers.Language(Define.ID_Purgatory_Extend_Reward1), item[0]);
            m_state.Add(int.Parse(item[0]), false);
            m_sendState.Add(item[0], true);
            item = arr[1].Split(',');
            def = SingleInstance<ItemDefManager>.instance.GetDataByID(int.Parse(item[1]));
            m_icon12.spriteName = def.m_bagicon;
            m_state12.SetActive(false);
            m_select12.SetActive(false);
            m_text12.text = string.Format(Helpers.Language(Define.ID_Purgatory_Extend_Reward1), item[0]);
            m_state.Add(int.Parse(item[0]), false);
            m_sendState.Add(item[0], true);
            item = arr[2].Split(',');
            def = SingleInstance<ItemDefManager>.instance.GetDataByID(int.Parse(item[1]));
            m_icon13.spriteName = def.m_bagicon;
            m_state13.SetActive(false);
            m_select13.SetActive(false);
            m_text13.text = string.Format(Helpers.Language(Define.ID_Purgatory_Extend_Reward1), item[0]);
            m_state.Add(int.Parse(item[0]), false);
            m_sendState.Add(item[0], true);
        }
        // The page-two config drives only icons and texts and adds no dictionary entries.
        arr = Helpers.globalVariable.m_kilo_tower_team_award.Split(';');
        if (arr.Length == 3)
        {
            string[] item = arr[0].Split(',');
            ItemDef def = SingleInstance<ItemDefManager>.instance.GetDataByID(int.Parse(item[1]));
            m_icon21.spriteName = def.m_bagicon;
            m_text21.text = string.Format(Helpers.Language(Define.ID_Purgatory_Extend_Reward2), item[0]);
            item = arr[1].Split(',');
            def = SingleInstance<ItemDefManager>.instance.GetDataByID(int.Parse(item[1]));
            m_icon22.spriteName = def.m_bagicon;
            m_text22.text = string.Format(Helpers.Language(Define.ID_Purgatory_Extend_Reward2), item[0]);
            item = arr[2].Split(',');
            def = SingleInstance<ItemDefManager>.instance.GetDataByID(int.Parse(item[1]));
            m_icon23.spriteName = def.m_bagicon;
            m_text23.text = string.Format(Helpers.Language(Define.ID_Purgatory_Extend_Reward2), item[0]);
        }
    }

    /// <summary>
    /// Counterpart of Open. The dictionaries are left as they are until the next Open.
    /// </summary>
    public void Close()
    {
        gameObject.SetActive(false);
        m_hide.SetActive(true);
    }

    /// <summary>
    /// Flips pages based on whether page one is currently active.
    /// </summary>
    public void Switch()
    {
        if (m_obj1.activeSelf)
        {
            m_obj1.SetActive(false);
            m_obj2.SetActive(true);
        }
        else
        {
            m_obj1.SetActive(true);
            m_obj2.SetActive(false);
        }
    }

    /// <summary>
    /// At the teamLayers layer every click only posts a message. Otherwise a click sends
    /// c2gs_teamcopy_wave_cnt with the first entry's count, once, and only while its select marker
    /// is shown and no request has been sent. Any other click, including a repeat, opens an item
    /// tip for the entry's item ID.
    /// </summary>
    public void Item11()
    {
        if (m_layer == SingleInstance<EndlessPurgatoryManager>.instance.teamLayers)
        {
            SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(320416));
            return;
        }
        string[] arr = Helpers.globalVariable.m_kilo_tower_team_targetaward.Split(';');
        if (arr.Length == 3)
        {
            string[] item = arr[0].Split(',');
            if(m_select11.activeSelf && m_sendState[item[0]])
            {
                m_sendState[item[0]] = false;
                ProtoNetWorkMessage.c2gs_teamcopy_wave_cnt msg = new ProtoNetWorkMessage.c2gs_teamcopy_wave_cnt();
                msg.wave_cnt = int.Parse(item[0]);
                SingleInstance<MapServer>.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_teamcopy_wave_cnt);
            }
            else
            {
                SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, new Item(int.Parse(item[1])), false);
            }
        }
    }

    /// <summary>
    /// Same rules as Item11, for the second target entry and its markers.
    /// </summary>
    public void Item12()
    {
        if (m_layer == SingleInstance<EndlessPurgatoryManager>.instance.teamLayers)
        {
            SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(320416));
            return;
        }
        string[] arr = Helpers.globalVariable.m_kilo_tower_team_targetaward.Split(';');
        if (arr.Length == 3)
        {
            string[] item = arr[1].Split(',');
            if(m_select12.activeSelf && m_sendState[item[0]])
            {
                m_sendState[item[0]] = false;
                ProtoNetWorkMessage.c2gs_teamcopy_wave_cnt msg = new ProtoNetWorkMessage.c2gs_teamcopy_wave_cnt();
                msg.wave_cnt = int.Parse(item[0]);
                SingleInstance<MapServer>.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_teamcopy_wave_cnt);
            }
            else
            {
                SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, new Item(int.Parse(item[1])), false);
            }
        }
    }
    
    /// <summary>
    /// Same rules as Item11, for the third target entry and its markers.
    /// </summary>
    public void Item13()
    {
        if (m_layer == SingleInstance<EndlessPurgatoryManager>.instance.teamLayers)
        {
            SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(320416));
            return;
        }
        string[] arr = Helpers.globalVariable.m_kilo_tower_team_targetaward.Split(';');
        if (arr.Length == 3)
        {
            string[] item = arr[2].Split(',');
            if(m_select13.activeSelf && m_sendState[item[0]])
            {
                m_sendState[item[0]] = false;
                ProtoNetWorkMessage.c2gs_teamcopy_wave_cnt msg = new ProtoNetWorkMessage.c2gs_teamcopy_wave_cnt();
                msg.wave_cnt = int.Parse(item[0]);
                SingleInstance<MapServer>.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_teamcopy_wave_cnt);
            }
            else
            {
                SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, new Item(int.Parse(item[1])), false);
            }
        }
    }
    
    /// <summary>
    /// Page-two entries only open an item tip for the entry's item ID. Item22 and Item23 do the
    /// same for the second and third entries.
    /// </summary>
    public void Item21()
    {
        string[] arr = Helpers.globalVariable.m_kilo_tower_team_award.Split(';');
        if (arr.Length == 3)
        {
            string[] item = arr[0].Split(',');
            SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, new Item(int.Parse(item[1])), false);
        }
    }

    public void Item22()
    {
        string[] arr = Helpers.globalVariable.m_kilo_tower_team_award.Split(';');
        if (arr.Length == 3)
        {
            string[] item = arr[1].Split(',');
            SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, new Item(int.Parse(item[1])), false);
        }
    }
    
    public void Item23()
    {
        string[] arr = Helpers.globalVariable.m_kilo_tower_team_award.Split(';');
        if (arr.Length == 3)
        {
            string[] item = arr[2].Split(',');
            SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>(PanelShowStyle.Nomal).ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, new Item(int.Parse(item[1])), false);
        }
    }

}
