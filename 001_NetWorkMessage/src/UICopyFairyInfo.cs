/*
 * Fills the fairyland copy side panel. On enable it picks the simple or the boss layout from the
 * current map's dreamland entry. On the fairyland init event it lists the monsters of the current
 * map by name.
 */
using GameSpace;
using SingleInstance;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICopyFairyInfo : MonoBehaviour
{
    [SerializeField]
    private UILabel m_bossName;

    [SerializeField]
    private GameObject simplePanel;

    [SerializeField]
    private GameObject bossPanel;

    [SerializeField]
    private DreamlandBoss DreamlandBoos;

    private Dictionary<int, string> dic_name = new Dictionary<int, string>();
    private List<string> nameList = new List<string>();

    /// <summary>
    /// The handler is added in Start, not Awake, so an init event raised before this object's first
    /// frame is not seen.
    /// </summary>
    private void Start()
    {
        UIEventManager.instance.AddEvent(UIEventEnum.CopyMap_fairylandInit, Ref);
    }

    // Shown again for the next entry: the layout follows that entry's map.
    private void OnEnable()
    {
        DreamlandDef tempcfg = DreamlandDefManager.Instance.GetDataByID(GameGlobalData.instance.mapData.m_mapID);
        bool isSP = tempcfg.m_tab == 1;
        simplePanel.SetActive(isSP);
        bossPanel.SetActive(!isSP);

    }

    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.CopyMap_fairylandInit, Ref);
    }

    public void Ref()
    {
        // Names are rebuilt from scratch on each call. The list keeps each localized name once,
        // even when several config entries share a monster or a name.
        nameList.Clear();
        m_bossName.text = string.Empty;
        var xmlconfig = GameGlobalData.instance.mapData.m_mapData.Get<MonsterXmlConfig>();
        foreach (var item in xmlconfig.Data)
        {
            var def = MonsterPropertyDefManager.instance.GetDataByID(item.id);

            if (def != null && !nameList.Contains(Helpers.Language(def.m_monster_name)))
            {
                nameList.Add(Helpers.Language(def.m_monster_name));
            }

        }
        for (var i = 0; i < nameList.Count; i++)
        {
            // Each name ends with a newline, so the label text also ends with one.
            m_bossName.text += nameList[i] + '\n';
        }
    }

}
