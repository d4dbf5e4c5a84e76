/*
 * Holds the resource recovery state shared with the panel: the selected entry, the recovery type
 * and the one-click flag. It also holds the entry list, which the m_list getter sorts in place by
 * m_ID whenever it has more than one entry.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;
using System;
using SingleInstance;

public class ResFindBackData : SingleInstance<ResFindBackData>
{
    //当前选中的副本项VO
    public ResMap cur_map;
    
    //当前选择的资源项
    public ResType curType = ResType.common;

    //是否是一键找回
    public bool isOnce = false;

    private List<ResMap> List = new List<ResMap>();

    public List<ResMap> m_list 
    {
        get
        {
            if (List.Count>1)
            {
                List.Sort((x, y) => { return x.m_ID.CompareTo(y.m_ID); });
                return List;
            }
            else
            {
                return List;
            }
        }
    }
}
