/*
 * Each buff is kept together with its time left, and the UI is told when the set changes. Buff
 * looks up its BuffDef by id and starts a TimeCounter when it is built, so the time left is
 * measured from that moment. MainCharacterBuffs keeps at most one Buff per id in a dictionary. Add
 * and Remove raise the Refresh_Buff UI event. GetBuffList returns a sorted copy, with the buff
 * that has the most time left first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SingleInstance;
using ProtoNetWorkMessage;

/// <summary>
/// 人物的Buff
/// </summary>
public class Buff : IComparable
{
    private int m_id;
    //计时
    private TimeCounter m_timeCounter;
    //持续时间
    private float m_keepTime;
    //总时间
    private float m_totalTime;
    private BuffDef m_def;
    private string m_param = string.Empty;

    public Buff(int id, float time, float totalTime)
    {
        this.m_timeCounter = new TimeCounter();
        this.m_def = BuffDefManager.instance.GetDataByID(id);
        this.m_id = id;
        this.m_keepTime = time;
        this.m_totalTime = totalTime;
    }

    public BuffDef def
    {
        get { return this.m_def; }
    }

    public string param
    {
        get { return m_param; }
        set { m_param = value; }
    }

    public float GetTime()
    {
        // Time left is the keep time minus the time the counter reports since construction: a keep
        // time of 10 with 3 passed gives 7.
        return this.m_keepTime - this.m_timeCounter.GetPassTime();
    }

    public string GetSpriteName()
    {
        return this.m_def.m_icon;
    }

    public float GetPre()
    {
        // Fraction of the buff already used up: a total of 20 with 5 left gives 1 - 0.25 = 0.75.
        return 1 - GetTime() / m_totalTime;
    }

    public string GetInfo()
    {
        return m_def.m_desc;
    }

    public int CompareTo(object b)
    {
        Buff t1 = b as Buff;
        // The other buff's time is compared against this one's, which reverses the order so Sort
        // puts the longer time first: this 3 and other 8 gives 8.CompareTo(3) > 0, so this one
        // sorts after.
        return t1.GetTime().CompareTo(this.GetTime());
    }
}

/// <summary>
/// 玩家Buff管理
/// </summary>
public class MainCharacterBuffs : SingleInstance<MainCharacterBuffs>
{
    private Dictionary<int, Buff> m_buffs;
    public MainCharacterBuffs()
    {
        this.m_buffs = new Dictionary<int, Buff>();
    }

    /// <summary>
    /// 添加
    /// </summary>
    public void Add(int id, float time, float totalTime, string param = "")
    {
        // A fresh Buff is always built, so re-adding an id replaces the old entry and restarts its
        // timer.
        Buff buff = new Buff(id, time, totalTime);
        buff.param = param;
        if (!this.m_buffs.ContainsKey(id))
        {
            this.m_buffs.Add(id, buff);
        }
        else
        {
            this.m_buffs[id] = buff;
        }
        UIEventManager.instance.OnEvent(UIEventEnum.Refresh_Buff);
    }

    public void Add(IList<player_buff_info> list)
    {
        foreach (var item in list)
        {
            // The server sends milliseconds, converted here to seconds: a duration of 1500 becomes
            // 1.5.
            Buff buff = new Buff(item.buff_id, item.duration * 1.0f / 1000f, item.total_time * 1.0f / 1000f);
            buff.param = item.power_percent.ToString();
            if (!this.m_buffs.ContainsKey(item.buff_id))
            {
                this.m_buffs.Add(item.buff_id, buff);
            }
            else
            {
                this.m_buffs[item.buff_id] = buff;
            }
        }
        // The refresh event is raised once after the whole list is applied, not once per entry.
        UIEventManager.instance.OnEvent(UIEventEnum.Refresh_Buff);
    }

    /// <summary>
    /// 移除
    /// </summary>
    public void Remove(int id)
    {
        if (this.m_buffs.ContainsKey(id))
        {
            this.m_buffs.Remove(id);
        }
        UIEventManager.instance.OnEvent(UIEventEnum.Refresh_Buff);
    }

    /// <summary>
    /// 获取buff
    /// </summary>
    public Buff GetBuff(int id)
    {
        Buff res = null;
        if (this.m_buffs.ContainsKey(id))
        {
            res = this.m_buffs[id];
        }
        return res;
    }

    public bool HaveBuff(int id)
    {
        return this.m_buffs.ContainsKey(id);
    }

    /// <summary>
    /// 获取排序后的展示列表
    /// </summary>
    public List<Buff> GetBuffList()
    {
        List<Buff> res = new List<Buff>(this.m_buffs.Values);
        // Sorting a new list leaves the dictionary untouched; the order comes from Buff.CompareTo.
        res.Sort();
        return res;
    }
    /// <summary>
    /// 换图需清
    /// </summary>
    public void Clear()
    {
        // Unlike Add and Remove, this raises no Refresh_Buff event.
        this.m_buffs.Clear();
    }
}
