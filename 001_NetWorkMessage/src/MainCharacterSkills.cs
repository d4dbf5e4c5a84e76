/*
 * Keeps the main character's skills and skill bar slots on the client, reacting to UI events and
 * sending slot changes to the map server. Skills live in m_skillDic keyed by group (skill id /
 * 10). m_slot holds full skill ids, with 0 for an empty slot, and each Skill's m_slotIndex mirrors
 * its place there. InitSkill rebuilds the dictionary from the career's default skills, then lays
 * server-learned skills and their slot places over it. The skill button, type click, slot refresh
 * and clean events, subscribed in the constructor, drive use, list refresh, slot push and reset.
 */
using System.Collections.Generic;
using SingleInstance;
using ProtoNetWorkMessage;
using System;
using UnityCommon.DebugTools;

public class MainCharacterSkills : SingleInstance.SingleInstance<MainCharacterSkills>
{
    /// <summary>
    /// Keyed by skill group: id 1234 is stored under 1234 / 10 = 123, so a learned version of the
    /// same group replaces the entry rather than adding a second one.
    /// </summary>
    Dictionary<int, Skill> m_skillDic;
    public List<Skill> GetActivelyList
    {
        get
        { 
            // The cache is filled only while it is empty; once it holds skills, later calls return
            // the same list without rereading m_skillDic. Two specific ids are left out, the same
            // two that SendSkillInfos drops from the active list.
            if (ActivelyList.Count == 0)
            {
                foreach (var item in m_skillDic)
                {
                    if (!item.Value.IsPassivitySkill())
                    {
                        if (item.Value.GetInfo().m_id == 100101 || item.Value.GetInfo().m_id == 120001)
                        {
                            continue;
                        }
                        ActivelyList.Add(item.Value);
                    }
                }
            }
            return ActivelyList;
        }
    }

    List<Skill> ActivelyList = new List<Skill>();
    /// <summary>
    /// Full skill ids per bar slot, 0 meaning empty; the length comes from
    /// GameDefaultSet.s_skillSlotNumber.
    /// </summary>
    int[] m_slot;
    public int[] slot { get { return m_slot; } }

    public MainCharacterSkills()
    {
        m_skillDic = new Dictionary<int, Skill>();
        m_slot = new int[GameDefaultSet.s_skillSlotNumber];
        // UseSkill and SendSkillInfos are reached only through these subscriptions. Clean raises
        // SkillType_Click itself, so the set view refresh after a clean goes through the second
        // subscription.
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.SkillButton, UseSkill);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<SkillType>(UIEventEnum.SkillType_Click, SendSkillInfos);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Refresh_SkillSlot, SendSlotData);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Skill_Clean_Button, Clean);
    }
	public void ResetDefSkill(int career)
	{
		// Replaces the slot array and empties the dictionary, so every earlier slot assignment and
		// learned state is dropped. Each default id is added as an unlearned Skill under id / 10;
		// a repeated group in the table string makes Add throw.
		m_slot = new int[GameDefaultSet.s_skillSlotNumber];
        m_skillDic.Clear();
		string data=SingleInstance.SingleInstance<DefaultSkillDefManager>.instance.GetDataByID(career).m_actively;
		string[]result=data.Split(';');
		foreach(string str in result)
		{
			int id=int.Parse(str);
			int Gestate=id/10;
			int level=id%10;
			m_skillDic .Add(Gestate,new Skill(id,false));
		}
		data=SingleInstance.SingleInstance<DefaultSkillDefManager>.instance.GetDataByID(career).m_passivity;
		// An empty passive string means the career has no default passive skills.
		if(data==string.Empty)
			return ;
		result=data.Split(';');
		foreach(string str in result)
		{
			int id=int.Parse(str);
			int Gestate=id/10;
			int level=id%10;
			m_skillDic .Add(Gestate,new Skill(id,false));
		}

	}
	
    /// <summary>
    /// ResetDefSkill must run first, because CreateSkill only replaces groups already in the
    /// dictionary; a server skill whose group is not among the career defaults is not added. A
    /// place of -1 means the skill is not on the bar; any other place indexes m_slot directly.
    /// </summary>
    public void InitSkill(gs2c_player_property message)
    {
        int count = message.skills.Count;
		ResetDefSkill(message.career);
        for (int i = 0; i < count; ++i)
        {
            player_skill_info info = message.skills[i];
            CreateSkill(info.skill_id);
            if (info.place != -1)
            {
                m_slot[info.place] = info.skill_id;
                m_skillDic[info.skill_id / 10].m_slotIndex = info.place;
            }
        }
    }
	
	public void RemoveSkill(int id)
    {
		if(m_skillDic.ContainsKey(id))
		{
			m_skillDic.Remove(id);
		}
    }
    /// <summary>
    /// A slot at or past the array length changes nothing, but the current slot data is still
    /// pushed to the UI.
    /// </summary>
    public void SetSlot(int slot, int id)
    {
        if (slot < m_slot.Length)
        {
            // An id of -1 clears the slot and marks its skill as unslotted.
            if (id == -1)
            {
                Skill skill = m_skillDic[m_slot[slot] / 10];
                m_slot[slot] = 0;
                skill.m_slotIndex = -1;
            }
            else
            {
                //一样置空
                for (int i = 0; i < m_slot.Length; ++i)
                {
                    if (m_slot[i] == id && i != slot)
                    {
                        m_slot[i] = 0;
                    }
                }
                // Other slots holding this id were cleared above. If the target slot is taken, the
                // two skills swap: with A in slot 0 and B in slot 2, SetSlot(0, B) clears slot 2,
                // gives A index 2, writes A's id to slot 2, then puts B in slot 0. If B had no
                // slot, A gets index -1 and drops off the bar.
                Skill newSkill = m_skillDic[id / 10];
                if (m_slot[slot] != 0)
                {
                    Skill oldSkill = m_skillDic[m_slot[slot] / 10];
                    oldSkill.m_slotIndex = newSkill.m_slotIndex;
                    if (newSkill.m_slotIndex != -1)
                    {
                        m_slot[newSkill.m_slotIndex] = oldSkill.GetInfo().m_id;
                    }
                }
                m_slot[slot] = id;
                newSkill.m_slotIndex = slot;
            }
        }
        SendSlotData();
    }

    /// <summary>
    /// Places a newly gained skill on the bar. Passive skills, skills above level 1, ids of 0 or
    /// less, and ids already in a slot are skipped. The slot comes from CoolLocal's
    /// GetSkillPosition; the local slot is set first, then the server is told with c2gs_set_skill.
    /// </summary>
    public void AutoSetSkill(int skillId)
    {
        if (skillId <= 0) return;

        SkillDef skill = SingleInstance.SingleInstance<SkillDefManager>.instance.GetDataByID(skillId);
        if (skill.m_passitive == 1 || skill.m_level > 1) return;

        bool existed = false;
        for (int i = 0; i < m_slot.Length; ++i)
        {
            if (m_slot[i] == skillId) { existed = true; break; }
        }

        if (existed) return;

        CoolLocal cl = new CoolLocal(skillId, 0f);
        int slotIndex = cl.GetSkillPosition;
        this.SetSlot(slotIndex, skillId);

        c2gs_set_skill msg = new c2gs_set_skill();
        msg.skill_id = skillId;
        msg.position = slotIndex;
        SingleInstance.SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_set_skill);
    }

    /// <summary>
    /// Looks the skill up by group, so an id of any level reaches the stored Skill; unknown groups
    /// are ignored.
    /// </summary>
    public void SetSkillExp(int id, int exp)
    {
        int skillGroupID = id / 10;
        Skill skill;
        if (m_skillDic.TryGetValue(skillGroupID, out skill))
        {
            skill.exp = exp;
        }
    }

    /// <summary>
    /// The learned Skill replaces an existing group entry only. For an unknown group nothing is
    /// stored, yet Refresh_Skill is still raised with the new object.
    /// </summary>
    public void LearnSkill(int id)
    {
        Skill s = new Skill(id, true);
        int key = id / 10;

        if (m_skillDic.ContainsKey(key))
        {
            m_skillDic[key] = s;
        }
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Refresh_Skill, s);
    }

    /// <summary>
    /// Builds a fresh list from the whole dictionary on every call, including the two ids
    /// GetActivelyList leaves out. Any type other than Actively or Passivity gives null.
    /// </summary>
    public List<Skill> GetSkills(SkillType t)
    {
        switch (t)
        {
            case SkillType.Actively:
                List<Skill> actively = new List<Skill>();
                foreach (var item in m_skillDic)
                {
                    if (!item.Value.IsPassivitySkill())
                    {
                        actively.Add(item.Value);
                    }
                }
                return actively;
            case SkillType.Passivity:
                List<Skill> passivtiy = new List<Skill>();
                foreach (var item in m_skillDic)
                {
                    if (item.Value.IsPassivitySkill())
                    {
                        passivtiy.Add(item.Value);
                    }
                }
                return passivtiy;
        }
        return null;
    }


    void CreateSkill(int id)
    {
        Skill s = new Skill(id, true);
        int key = id / 10;
        if (m_skillDic.ContainsKey(key))
        {
            m_skillDic[key] = s;
        }
    }

    /// <summary>
    /// Bound to the SkillButton event. An empty slot does nothing; otherwise Skill.Use decides
    /// whether the cast is raised.
    /// </summary>
    void UseSkill(int slot)
    {
        Skill skill = null;
        if (m_slot[slot] == 0)
            return;
        if (m_skillDic.TryGetValue(m_slot[slot] / 10, out skill))
        {
            skill.Use(slot);
        }
    }

    /// <summary>
    /// OpenInterFace is raised before any list event. Actively and Passivity send a filtered list;
    /// Set sends candidate skills and then the slot array.
    /// </summary>
    void SendSkillInfos(SkillType type)
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<SkillType>(UIEventEnum.OpenInterFace, type);
        switch (type)
        {
            case SkillType.Actively:
                List<Skill> actively = new List<Skill>();
                foreach (var item in m_skillDic)
                {
                    if (!item.Value.IsPassivitySkill())
                    {
                        if (item.Value.GetInfo().m_id == 100101 || item.Value.GetInfo().m_id == 120001)
                        {
                            continue;
                        }
                        actively.Add(item.Value);
                    }
                }
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<List<Skill>, SkillType>(UIEventEnum.Refresh_SkillList, actively, type);
                break;
            case SkillType.Passivity:
                List<Skill> passivtiy = new List<Skill>();
                foreach (var item in m_skillDic)
                {
                    if (item.Value.IsPassivitySkill())
                    {
                        passivtiy.Add(item.Value);
                    }
                }
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<List<Skill>, SkillType>(UIEventEnum.Refresh_SkillList, passivtiy, type);
                break;
            case SkillType.Set:
                List<Skill> set = new List<Skill>();
				List<string> stringList=new List<string>();
                foreach (var item in m_skillDic)
                {
                    // Set candidates are learned active skills without a slot whose localized name
                    // matches no slotted skill's name. A skill that shares a display name with a
                    // slotted one is not offered.
                    if (item.Value.IsLearn() && !item.Value.IsPassivitySkill() && item.Value.m_slotIndex == -1)
                    {
						foreach(int slotItem in m_slot)
						{
							if(slotItem!=0)
							{
								SkillDef item0=SingleInstance.SingleInstance<SkillDefManager>.instance.GetDataByID(slotItem);
								stringList.Add(Helpers.Language(item0.m_nameID));
							}
						}
                        if(!stringList.Contains(Helpers.Language(item.Value.GetInfo().m_nameID)))
							set.Add(item.Value);
                    }
                }
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<List<Skill>>(UIEventEnum.SetSkillButton, set);
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int[]>(UIEventEnum.SetSkillSlot, m_slot);
                break;
        }
    }

    void SendSlotData() {
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int[]>(UIEventEnum.SkillSlotData, m_slot);
    }

    /// <summary>
    /// Empties every slot, then clears each skill's index and sends position -1 to the server, one
    /// message per skill whether it was slotted or not. Raising SkillType_Click with Set then runs
    /// SendSkillInfos through the constructor's subscription.
    /// </summary>
    void Clean() {
        m_slot = new int[GameDefaultSet.s_skillSlotNumber];
        foreach (var item in m_skillDic)
        {
            item.Value.m_slotIndex = -1;
            c2gs_set_skill msg = new c2gs_set_skill();
            msg.skill_id = item.Value.GetInfo().m_id;
            msg.position = -1;
            SingleInstance.SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_set_skill);
        }
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<SkillType>(UIEventEnum.SkillType_Click, 
            SkillType.Set);
    }

    /// <summary>
    /// A slot holding 0 gives group 0 and returns null; any other group must be in the dictionary,
    /// or the indexer throws.
    /// </summary>
    public Skill GetSlotSkill(int slot)
    {
        int skillGroupID = m_slot[slot] / 10;
        if (skillGroupID != 0)
        {
            return m_skillDic[skillGroupID];
        }
        return null;
    }

    /// <summary>
    /// 直接修改技能的CD状态为已完成
    /// </summary>
    public void SetAllCDToOver()
    {
        // Each skill cancels its cooldown timer and notifies the UI with its own slot index, which
        // is -1 for skills off the bar.
        foreach (var s in m_skillDic.Values)
        {
            s.SetCDToOver();
        }
    }
}
