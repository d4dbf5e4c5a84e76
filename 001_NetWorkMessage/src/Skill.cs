/*
 * Wraps one skill definition with the player's learned state, experience, bar slot and cooldown
 * timer. Use only raises a Use_Skill game event; the cooldown starts when UseSucceed is called
 * later. It ends when the TimeTaskManager task fires CDOver or when SetCDToOver cancels it.
 * CanLearn checks a two-part cost string against the player's bind coin and items.
 */
using System;
using SingleInstance;
using GameSpace;
using Scene;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

public class Skill
{
    SkillDef m_info;
    int m_exp;
    bool m_isLearn;
    /// <summary>
    /// Bar slot index, -1 when the skill is not on the bar; MainCharacterSkills keeps it in step
    /// with its slot array.
    /// </summary>
    public int m_slotIndex = -1;
    TimeTask m_time;

    public Skill(int id, bool learn) 
    {
        m_info = SingleInstance.SingleInstance<SkillDefManager>.instance.GetDataByID(id);
        // A missing definition is only logged; m_info stays null, and members that read it, such
        // as IsPassivitySkill, then throw.
        if (m_info == null)
        {
            DebugHelper.LogError(DebugTypeEnum.Item, "skill id is not find = " + id, true);
        }
        m_isLearn = learn;
    }
    public int exp
    {
        get { return m_exp; }
        set { m_exp = value; }
    }
    public void Use(int index)
    {
        // A non-null m_time means the cooldown is still running, so the cast is not raised.
        if (m_isLearn && m_time == null)
        {
            SingleInstance.SingleInstance<GameEventManager>.instance.OnEvent(GameEventEnum.Use_Skill, this, index);
        }
    }

    public void UseSucceed(float attackSpeedPer)
    {
        // m_cd is divided by 1000 and scaled by attackSpeedPer, with 0 treated as 1000. For
        // example, m_cd 1500 and attackSpeedPer 0.8 give 1.5 * 0.8 = 1.2 as the task time.
        int cd = m_info.m_cd == 0 ? 1000 : m_info.m_cd;
        float per=(float)cd / 1000f;
        float time = per * attackSpeedPer;
        m_time = SingleInstance.SingleInstance<TimeTaskManager>.instance.AddTask(CDOver, time, null);
    }
    public bool IsPassivitySkill()
    {
        return m_info.m_passitive == 1;
    }

    public bool CanLevelUp()
    {
        return m_info.m_max_lv > m_info.m_level;
    }

    public bool IsLearn()
    {
        return m_isLearn;
    }
    public SkillDef GetInfo()
    {
        return m_info;
    }

    /// <summary>
    /// Both cooldown queries return 0 when no cooldown is running.
    /// </summary>
    public float GetCD()
    {
        if (m_time != null)
            return m_time.GetPassTime();
        return 0;
    }
    public float GetPer()
    {
        if (m_time != null)
            return m_time.GetToGetherPer();
        return 0;
    }
    /// <summary>
    /// Expects exactly two ';' groups of the form type,itemID,count; any other group count returns
    /// false, and a group with fewer than three fields throws while parsing. A group fails when the
    /// player holds fewer bind coins or items than required. Types other than these two do not
    /// change the result.
    /// </summary>
    public bool CanLearn(string up)
    {
        string[] group = up.Split(';');
        bool nomal = true;


        if (group.Length != 2)
        {
            nomal = false;
        }
        else
        {
            for (int i = 0; i < 2; ++i)
            {
                string one = group[i];
                string[] result = one.Split(',');
                int type = int.Parse(result[0]);
                int itemID = int.Parse(result[1]);
                int reqCount = int.Parse(result[2]);
                string nameStr = string.Empty;
                switch (type)
                {
                    case (int)ConsumeType.Bind_Coin:
                        {
                            int count = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin;
                            string cntCoin = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(40007);
                            nameStr = "[2b251d]" + cntCoin + "[-]";
                            if (count < reqCount)
                            {
                                nomal = false;
                                nameStr += "[FF0000] X" + reqCount;
                            }
                            else
                            {
                                nameStr += "[2b251d] X" + reqCount;
                            }

                            break;
                        }
                    case (int)ConsumeType.Item:
                        {
                            int cnt = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageIDItemNum(itemID);
                            ItemDef defData = SingleInstance.SingleInstance<ItemDefManager>.instance.GetDataByID(itemID);
                            if (cnt < reqCount)
                            {
                                nameStr = "[FF0000]" + Helpers.Language(defData.m_item_name) + " *" + reqCount;
                                nomal = false;
                            }
                            else
                            {
                                nameStr = "[2b251d]" + Helpers.Language(defData.m_item_name) + " *" + reqCount;
                            }
                        }
                        break;
                }

            }
        }
        return nomal;
    }

    /// <summary>
    /// RemoveTask is called even when m_time is already null. The UI is told with m_slotIndex, so
    /// an unslotted skill reports -1.
    /// </summary>
    public void SetCDToOver()
    {
        SingleInstance.SingleInstance<TimeTaskManager>.instance.RemoveTask(m_time);
        m_time = null;
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.SkillCDToOver, m_slotIndex);
    }

    /// <summary>
    /// Timer callback; clearing m_time lets Use raise the skill again.
    /// </summary>
    void CDOver(object o)
    {
        m_time = null;
    }
}
