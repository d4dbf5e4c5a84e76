/*
 * Holds the last offline reward sent by the server and the gold cost of each claim type. The
 * constructor parses the costs from config text such as "1,10;2,50" into {1→10, 2→50}. Init stores
 * a server message and opens the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SingleInstance;

public class OfflineRewardManager : SingleInstance<OfflineRewardManager>
{
    private int m_offlineTime;

    private int m_offlineExp;

    private PropData[] m_data;

    private Dictionary<int, int> m_dic;

    public OfflineRewardManager()
    {
        m_offlineTime = 0;
        m_offlineExp = 0;
        m_data = new PropData[0];
        m_dic = new Dictionary<int, int>();
        string cost = Helpers.offlineExp.m_cost;
        if (!string.IsNullOrEmpty(cost))
        {
            string[] arr = cost.Split(';');
            foreach (var i in arr)
            {
                string[] item = i.Split(',');
                // Entries without exactly two comma parts are skipped. A non-numeric part makes
                // int.Parse throw, and a repeated type makes Add throw.
                if (item.Length == 2)
                {
                    m_dic.Add(int.Parse(item[0]), int.Parse(item[1]));
                }
            }
        }
    }

    public int offlineTime
    {
        get
        {
            return m_offlineTime;
        }
    }

    public int offlineExp
    {
        get
        {
            return m_offlineExp;
        }
    }

    public PropData[] data
    {
        get
        {
            return m_data;
        }
    }

    public void Init(ProtoNetWorkMessage.gs2c_offline_exp msg)
    {
        m_offlineTime = msg.offline_time;
        m_offlineExp = msg.offline_exp;
        // The whole item array is replaced, so no items remain from an earlier message.
        m_data = new PropData[msg.items.Count];
        for (int i = 0; i < msg.items.Count; i++)
        {
            PropData pd = new PropData(msg.items[i].item_data_id, msg.items[i].num, false);
            m_data[i] = pd;
        }
        // The panel opens only when there is experience to claim. Items alone don't open it.
        if (m_offlineExp > 0)
        {
            SingleInstance<UIManager>.instance.OpenUI<UIOfflineReward>();
        }
    }

    public int Get(Offline_Type type)
    {
        return m_dic.ContainsKey((int)type) ? m_dic[(int)type] : 0;
    }
}
