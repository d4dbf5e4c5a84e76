/*
 * Holds the current copy map's settings. SetSpecialCopyData fills it from the Copy_infoDef table
 * for a map id: tip text id, map type, music id and delay, and the target monsters keyed by group
 * index. UpdateNumber stores kill counts and recomputes totalnumber, which SpecialCopy shows as
 * progress.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityCommon.DebugTools;
using SingleInstance;

public class SpecialCopyData : SingleInstance<SpecialCopyData>
{
    /// <summary>
    /// Three slots, refilled with the same fixed coordinates on every read of pos.
    /// </summary>
    private Vector3[] m_pos = new Vector3[3];
    private Dictionary<int, TargetMonster> m_monster;
    /// <summary>
    /// Language id resolved lazily by Tip.
    /// </summary>
    private int m_tipLanguge;
    public int copyType;
    public int totalnumber;
    public int musicId;
    public int seconds;

    public SpecialCopyData()
    {
        m_monster = new Dictionary<int, TargetMonster>();
    }

    public Vector3[] pos
    {
        get
        {
            m_pos[0] = new Vector3(40, 0, 60);
            m_pos[1] = new Vector3(54, 0, 103);
            m_pos[2] = new Vector3(56, 0, 38);
            return m_pos;
        }
    }

    public Dictionary<int, TargetMonster> Monster
    {
        get
        {
            return m_monster;
        }
    }

    /// <summary>
    /// Converts a literal "/n" in the language text into a real newline.
    /// </summary>
    public string Tip
    {
        get
        {
            return Helpers.Language(m_tipLanguge).Replace("/n", "\n");
        }
    }

    public void SetSpecialCopyData(int copyinfoId)
    {
        List<Copy_infoDef> list = new List<Copy_infoDef>(Copy_infoDefManager.instance.data.Values);

        // The loop does not stop at a match, so if several entries have this map id, the last
        // one's values remain.
        foreach (Copy_infoDef item in list)
        {
            if (item != null && item.m_mapID == copyinfoId)
            {
                //需要清空怪物ID
                m_monster.Clear();

                m_tipLanguge = item.m_tips_id;
                copyType = item.m_mapType;

                // Expected as "musicId;seconds"; when the field is empty, musicId and seconds keep
                // their previous values.
                if (!string.IsNullOrEmpty(item.m_music_id))
                {
                    string[] strs = item.m_music_id.Split(';');
                    musicId = int.Parse(strs[0]);
                    seconds = int.Parse(strs[1]);
                }
               
                totalnumber = 0;
                if (!string.IsNullOrEmpty(item.m_boss_id))
                {
                    // Format "monsterId,targetCount;..." with each group's index as the key, e.g.
                    // "101,5;102,3" gives keys 0 and 1; a malformed group or unknown monster
                    // leaves a gap in the keys.
                    string[] group = item.m_boss_id.Split(';');

                    for (int i = 0; i < group.Length; i++)
                    {
                        string[] cell = group[i].Split(',');

                        if (cell.Length == 2)
                        {
                            //防止没怪物
                            MonsterPropertyDef m = MonsterPropertyDefManager.instance.GetDataByID(int.Parse(cell[0]));
                            if (m != null)
                            {
                                TargetMonster monster = new TargetMonster(Helpers.Language(m.m_monster_name), int.Parse(cell[1]), m.m_id);
                                m_monster.Add(i, monster);
                            }
                            else
                            {
                                DebugHelper.LogError(DebugTypeEnum.OtherLog, "没找到怪物", true);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// type is the group index used as the dictionary key; an unknown key changes no count.
    /// </summary>
    public void UpdateNumber(int type, int number)
    {
        //需要重置下
        totalnumber = 0;
        if(m_monster == null)
        {
            SetSpecialCopyData(GameGlobalData.instance.mapData.m_mapID);
        }

        if (m_monster.ContainsKey(type))
        {
            m_monster[type].currentNumber = number;
        }

        // totalnumber is the sum of current counts across all monsters, e.g. 2 and 3 give 5.
        foreach (var z in m_monster)
        {
            totalnumber += z.Value.currentNumber;
        }
    }
}
