/*
 * Shows the details of the selected copy map: description, entry level, boss name and head sprite,
 * remaining tries and ticket text. SetInfo runs on the select event and stores the map. The
 * refresh-selected event repaints that stored map, so a select must come before any refresh.
 */
using GameSpace;
using ProtoNetWorkMessage;
using SingleInstance;
using System;
using UnityCommon.DebugTools;
using UnityEngine;

public class UICopyInfo : MonoBehaviour
{
    [SerializeField]
    private UILabel m_info;
    [SerializeField]
    private UILabel m_bossName;
    [SerializeField]
    private UILabel m_level;
    [SerializeField]
    private UILabel m_chance;
    [SerializeField]
    private UISprite m_bossSpr;
    [SerializeField]
    private UILabel m_tickets;

    private CopyMap m_map;

    private void Awake()
    {
        UIEventManager.instance.AddEvent<CopyMap>(UIEventEnum.CopyMap_Selete, SetInfo);
        UIEventManager.instance.AddEvent(UIEventEnum.CopyMap_RefreshSelete, Ref);
    }

    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<CopyMap>(UIEventEnum.CopyMap_Selete, SetInfo);
        UIEventManager.instance.RemoveEvent(UIEventEnum.CopyMap_RefreshSelete, Ref);
    }

    private void SetInfo(CopyMap map)
    {
        m_map = map;
        string name = LanguageManager.instance.GetValueById(map.m_info.m_info);
        m_info.text = name;
        m_level.text = map.m_info.m_enterLevel.ToString();
        // A boss name id of 0 skips the boss section. The name label and sprite then keep whatever
        // the previous map set.
        if (map.m_info.m_bossName != 0)
        {
            m_bossName.text = LanguageManager.instance.GetValueById(map.m_info.m_bossName);

            string[] temp = map.m_info.m_boss_id.Split(',');
            // Boss ids are comma separated, and only the first is used, and only when there are at
            // least two parts. For example, "1001,1002" shows the head of monster 1001, while a
            // lone "1001" leaves the sprite unchanged.
            if (temp.Length > 1 && !string.IsNullOrEmpty(temp[0]))
            {
                MonsterPropertyDef md = MonsterPropertyDefManager.instance.GetDataByID(int.Parse(temp[0]));
                if (md == null)
                {
                    DebugHelper.LogError(DebugTypeEnum.NormalError, "策划配的怪物 ID" + temp[0] + " 没找到,报BUG，找策划", true);
                }
                else
                {
                    m_bossSpr.spriteName = md.m_head;
                }
            }
        }

        m_chance.text = map.m_remainCount.ToString();
        m_tickets.text = string.Format(Helpers.Language(Define.ID_Copy_Ticket_Numver), UIHelper.SetStrColor(20000203, 1));
    }

    private void Ref()
    {
        SetInfo(m_map);
    }
}
