/*
 * Builds lookup tables from the unlock-tips definitions and the main character's skills, and
 * answers queries on whether skills, wings, gems or guild features have something actionable. It
 * also tracks which function-unlock tip is current. The constructor fills every dictionary once.
 * RefrushDef seeds m_showDic (end id to begin id) from the player's level and task progress, and
 * RefrushInfo updates it as tasks complete or the level changes. Both set DefInfo, defInfoTasks,
 * str_cond and isOpenPre and raise FucReminds. The four guild Get*Re methods cache flags that
 * HavGuildRe combines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityCommon.SingleInstance;


public class TipsManager : SingleInstance<TipsManager>
{
    public TipsManager()
    {
        m_defDic = new Dictionary<int, UnlockTipsDef>();
        m_showDic = new Dictionary<int, int>();

        m_bIdDic = new Dictionary<int, int>();
        m_eIds = new Dictionary<int, int >();
        m_comTaskIDs = new Dictionary<int, List<int>>();
       
        m_skillIndexDicA = new Dictionary<string, int>();
        // The constructor reads MainCharacterSkills and UnlockTipsDefManager, so both must already
        // hold their data when it runs. Dictionary.Add throws on a repeated key, so two skills
        // with the same localized name would throw here.
        List<Skill> a = SingleInstance<MainCharacterSkills>.instance.GetSkills(SkillType.Actively);
        //   第一个是普通攻击无需记录
        for (int A = 1; A < a.Count; A++)
        {
            m_skillIndexDicA.Add(Helpers.Language(a[A].GetInfo().m_nameID), A);
        }
        m_skillIndexDicP = new Dictionary<string, int>();
        List<Skill> P = SingleInstance<MainCharacterSkills>.instance.GetSkills(SkillType.Passivity);
        // Passive skills are numbered from 1, so the first passive (A = 0) maps to 1, in line with
        // the active numbering that also starts at 1.
        for (int A = 0; A < P.Count; A++)
        {
            m_skillIndexDicP.Add(Helpers.Language(P[A].GetInfo().m_nameID), A + 1);
        }
        // Each def goes into three tables: by begin id, and by its own id to its begin and end
        // ids. A repeated begin id or id throws on Add.
        foreach (UnlockTipsDef def in new List<UnlockTipsDef>(SingleInstance<UnlockTipsDefManager>.instance.data.Values))
        {
            m_defDic.Add(def.m_beginId, def);
            m_bIdDic.Add(def.m_id, def.m_beginId);
            m_eIds.Add(def.m_id, def.m_endId);

            if (!string.IsNullOrEmpty(def.m_taskIds))
            {
                // The task list is comma-separated, and empty pieces are skipped, so "5,6," gives
                // [5, 6]. int.Parse throws on any non-numeric piece.
                string[] m_taskIdArray = def.m_taskIds.Split(new char[] { ',' });
                List<int> temp = new List<int>();
                foreach (string item in m_taskIdArray)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        temp.Add(int.Parse(item));
                    }
                }
                // The list is keyed by end id, and only the first def seen with a given end id
                // keeps its list.
                if (!m_comTaskIDs.ContainsKey(def.m_endId))
                    m_comTaskIDs.Add(def.m_endId, temp);

            }
        }
    }

    private UnlockTipsDef defInfo;
    /// <summary>
    /// Condition text built by filling the {0} placeholder of defInfoTasks with a remaining-task
    /// count.
    /// </summary>
    public string str_cond;

    /// <summary>
    /// Keyed by m_beginId, and filled once in the constructor.
    /// </summary>
    Dictionary<int,UnlockTipsDef> m_defDic;
    /// <summary>
    /// 存储开启条件
    /// </summary>
    Dictionary<int, int> m_showDic;
    /// <summary>
    /// BeginID
    /// </summary>
    Dictionary<int, int> m_bIdDic;
    /// <summary>
    /// EndID
    /// </summary>
    Dictionary<int, int> m_eIds;
    /// <summary>
    /// 保存每个功能开启所需的任务所有ID
    /// </summary>
    Dictionary<int, List<int>> m_comTaskIDs;

    /// <summary>
    /// Localized active-skill name to a 1-based index; the public m_skillIndexDicP below does the
    /// same for passive skills.
    /// </summary>
    public  Dictionary<string, int> m_skillIndexDicA;

    public  Dictionary<string, int> m_skillIndexDicP;

    public int m_curTipEndID;

    /// <summary>
    /// These four flags are written by GetGuildDevoteRe, GetGuildApplyInfoRe, GetCopyRe and
    /// GetSandRe, and read together by HavGuildRe.
    /// </summary>
    private bool m_devoteRe;
    private bool m_applyRe;
    private bool m_copuRe;
    private bool m_sandRe;

    /// <summary>
    /// Localized description of DefInfo, reloaded whenever DefInfo changes, and used as the format
    /// string for str_cond.
    /// </summary>
    private string defInfoTasks = string.Empty;

  //---------------------------------------------------------------------------------public
    public bool isOpenPre = true;
    public UnlockTipsDef DefInfo
    {
        get
        {
            return this.defInfo;
        }
        set
        {
            this.defInfo = value;
        }
    }

    public Dictionary<int , UnlockTipsDef> defDic
    {
        get
        {
            return m_defDic; 
        }
    }

     /// <summary>
     /// Written as a side effect of reading HavCanSkillUp: the 1-based position of the first
     /// upgradable active skill, or 1 when there is none.
     /// </summary>
     public int m_rowIndex = 1;
     #region 属性
     public Dictionary<int, List<int>> comTaskIDs
     {
         get
         {
             return m_comTaskIDs;
         }
     }
     #endregion
    /// <summary>
    /// 通过功能类型来判断该功能是否解锁  除FunctionLimit表类型一的 解锁条件
    /// </summary>
    /// <param name="funID">功能类型</param>
    public bool IsUnlockByBFunctionType(CommonEnum.Function_Type funID)
    {
        int beginID = 0;
        // m_bIdDic is keyed by def.m_id, so the function type is cast to that id. The result is
        // whether the begin task is complete, and an unknown type gives false.
        if (m_bIdDic.TryGetValue((int)funID, out beginID))
            return SingleInstance<TaskManager>.instance.IsCompleteTask(beginID);

        return false;
    }
    /// <summary>
    /// 通过功能类型来判断该功能是否解锁  FunctionLimit表类型一的 解锁条件
    /// </summary>
    /// <param name="funID">功能类型</param>
    public bool IsUnlockByEFunctionType(CommonEnum.Function_Type funID)
    {
        int endID = 0;
        // Same lookup as above, but checks completion of the def's end task.
        if (m_eIds.TryGetValue((int)funID, out endID))
            return SingleInstance<TaskManager>.instance.IsCompleteTask(endID);

        return false;
    }
   
    /// <summary>
    /// 通过解锁任务条件D查看指定ID是否解锁
    /// </summary>
    /// <param name="beginID"></param>
    /// <returns></returns>
    public bool IsUnlockByBeginID(int beginID)
    {
        // Only checks whether some def starts at this id; task completion is not consulted.
        return m_defDic.ContainsKey(beginID);
    }
    /// <summary>
    /// 获取defdata
    /// </summary>
    /// <param name="beginID"></param>
    /// <returns></returns>
    public UnlockTipsDef GetDef(int beginID)
    {
        if (m_defDic.ContainsKey(beginID))
        {
            return m_defDic[beginID];
        }
        return null;
    }
    /// <summary>
    /// 查看是否有技能可升级
    /// </summary>
    public bool HavCanSkillUp
    {
        get
        {
            // Returns false at once while the skill function itself is locked.
            if (!SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Skill_Fun))
            {
                return false;
            }
            List<Skill> hm = SingleInstance<MainCharacterSkills>.instance.GetSkills(SkillType.Actively);
            // The scan starts at index 0, so the first active skill is included, and m_rowIndex =
            // i + 1 makes the third skill (i = 2) report 3.
            for (Int32 i = 0; i < hm.Count; i++)
            {
                Skill m = hm[i];
                SkillDef def = m.GetInfo();
                // A learned skill qualifies only with exp equal to its proficiency, CanLevelUp, a
                // level limit at or below the player's level, and enough for m_level_up. The
                // continue stops a learned skill that fails from falling through to the study
                // check.
                if (m.IsLearn())
                {
                    if (m.exp == def.m_proficiency && m.CanLevelUp()
                        && def.m_limit_level <= SingleInstance<GameGlobalData>.instance.playerData.m_info.m_level)
                    {
                        if (m.CanLearn(def.m_level_up))
                        {
                            m_rowIndex = i + 1;
                            return true;
                        }
                    }
                    continue;
                }
                // An unlearned skill qualifies when the study cost can be met and the player's
                // level reaches m_study_level.
                if (m.CanLearn(def.m_study_cost) && def.m_study_level <= SingleInstance<GameGlobalData>.instance.playerData.m_info.m_level)
                {
                    m_rowIndex = i + 1;
                    return true;
                }
            }
            m_rowIndex = 1;
            return false;
        }
    }
    /// <summary>
    /// 查看是否有翅膀可升级
    /// </summary>
    public bool HavCanUPWing
    {
        get
        {
            bool hasCanUp = true;
            // A wing id of 0 means no wing, so nothing can be upgraded.
            if (Helpers.playerInfo.m_wings == 0)
            {
                hasCanUp = false;
            }
            else
            {
                WingDef wingInfo = SingleInstance<WingDefManager>.instance.GetDataByID(SingleInstance<GameGlobalData>.instance.playerData.m_info.m_wings);
                if (wingInfo != null)
                {
                    // m_next_id of 0 means there is no next wing.
                    if (wingInfo.m_next_id == 0)
                    {
                        hasCanUp = false;
                    }
                    else
                    {
                        // The costs are "itemId,count" pairs separated by ';', for example
                        // "7,2;9,1". Each pair's owned count must reach its required count. The
                        // first shortfall ends the scan with false, and empty segments are
                        // skipped.
                        string[] costItems = wingInfo.m_cost_item.Split(new char[] { ';' });
                        foreach (string s in costItems)
                        {
                            if (string.IsNullOrEmpty(s))
                            {
                                continue;
                            }
                            string[] item = s.Split(new char[] { ',' });
                            int itemID = int.Parse(item[0]);
                            int itemNumber = UIHelper.GetItemNumber(itemID);
                            int itemUseCount = int.Parse(item[1]);
                            if (itemNumber < itemUseCount)
                            {
                                hasCanUp = false;
                                break;
                            }
                        }
                        // The bound-coin cost is compared only after every item cost passes.
                        if (hasCanUp)
                        {
                            int coin = wingInfo.m_cost_coin;
                            if (coin > SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin)
                            {
                                hasCanUp = false;
                            }
                        }
                    }
                }
                else
                {
                    hasCanUp = false;
                }
                // This level requirement applies even when every cost is met.
                if (wingInfo != null && wingInfo.m_use_level > Helpers.playerInfo.m_level)
                {
                    hasCanUp = false;
                }
            }
            return hasCanUp;
        }
    }

    /// <summary>
    /// 查看宝石合成界面
    /// </summary>
    public bool HavCanGemCompound
    {
        get
        {
            if (!SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Gem_Fun))
            {
                return false;
            }
            List<Item> list = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageTypeItem(ITEM_TYPE.GEM_ITEM);
            // Returns true on the first gem stack with at least three pieces, enough bound coin
            // for m_compose_coin and a non-zero m_compose_id.
            foreach (var item in list)
            {
                StoneDef def = SingleInstance<StoneDefManager>.instance.GetDataByID(item.ItemID);
                // A gem without a StoneDef stops the whole scan with false, even if a later gem
                // could be combined.
                if (def == null)
                {
                    UnityEngine.Debug.LogError("宝石从跟物体变为跟部位绑定，此处def为空，此处改宝石时修改");
                    return false;
                }
                if (item.number >= 3 && Helpers.playerData.m_bindCoin >= def.m_compose_coin && !def.m_compose_id.Equals(0))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// 剩余捐献次数
    /// </summary>
    public void GetGuildDevoteRe()
    {
        // The VIP entry for the player's current level is initialized before GetInfo reads its
        // devote limit.
        SingleInstance<VIPHelper>.instance.Datas[Helpers.playerData.VipLevel].Init((uint)Helpers.playerData.VipLevel);
        VipDef Info = SingleInstance<VIPHelper>.instance.Datas[Helpers.playerData.VipLevel].GetInfo();

        // True while the donations made are below the VIP level's m_devote_times. Unlike the
        // methods below, this one raises GuildReminder on every call, not only when the flag
        // changes.
        m_devoteRe = (SingleInstance<GuildInfo>.instance.m_devote >= Info.m_devote_times) ? false : true;
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.GuildReminder);
    }

    public void GetGuildApplyInfoRe()
    {
        // Outside a union the flag is cleared without raising GuildReminder.
        if (SingleInstance<GuildInfo>.instance.m_role == (int)RoleInUnion.NO_UNION)
        {
            m_applyRe = false;
            return;
        }
        // GuildReminder fires only when the pending-application flag flips.
        if(m_applyRe != (SingleInstance<GuildInfo>.instance.m_applyInfo.Count > 0))
        {
            m_applyRe = SingleInstance<GuildInfo>.instance.m_applyInfo.Count > 0 ? true : false;
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.GuildReminder);
        }
        m_applyRe = SingleInstance<GuildInfo>.instance.m_applyInfo.Count > 0 ? true : false;
    }

    public void GetCopyRe()
    {
        // The result is also written to the shared GuildInfo.m_copyRe. It is true when any copy
        // entry has value 1 and a key at or above the guild level.
        SingleInstance<GuildInfo>.instance.m_copyRe = false;
        foreach (KeyValuePair<int, int> item in SingleInstance<GuildInfo>.instance.m_copyInfo)
        {
            if (item.Value.Equals(1) && item.Key >= SingleInstance<GuildInfo>.instance.m_level)
            {
                SingleInstance<GuildInfo>.instance.m_copyRe = true;
                break;
            }
        }
        if(m_copuRe != SingleInstance<GuildInfo>.instance.m_copyRe)
        {
            m_copuRe = SingleInstance<GuildInfo>.instance.m_copyRe;
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.GuildReminder);
        }
        m_copuRe = SingleInstance<GuildInfo>.instance.m_copyRe;
    }

    public void GetSandRe()
    {
        // Any one of the five guild activity or award fields equal to 1 sets the flag.
        bool sand = (SingleInstance<GuildInfo>.instance.m_ActivityState.Equals(1)
                || SingleInstance<GuildInfo>.instance.host_league_daily_award.Equals(1)
                || SingleInstance<GuildInfo>.instance.host_player_award.Equals(1)
                || SingleInstance<GuildInfo>.instance.loser_award.Equals(1)
                || SingleInstance<GuildInfo>.instance.winer_award.Equals(1));
        if(m_sandRe != sand)
        {
            m_sandRe = sand;
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.GuildReminder);
        }
        m_sandRe = sand;
    }

    /// <summary>
    /// 工会提示
    /// </summary>
    public bool HavGuildRe
    {
        get
        {
            // The cached flags count only while the guild function is unlocked and the player has
            // a guild; otherwise the result is false.
            if (SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Guild_Fun)
                && SingleInstance<GuildInfo>.instance.m_haveGuild)
            {                              
                return m_sandRe || m_devoteRe || m_copuRe || m_applyRe;
            }
            return false;
        }
    }
    /// <summary>
    /// 刷新表现数据
    /// </summary>
    /// <param name="type">1为任务  2为等级</param>
    /// <param name="id"></param>
    public void RefrushInfo(int type, int id)
    {
        switch (type)
        {
            #region 任务
            // Here id is a task id. When it is the end task of a tracked tip, str_cond is rebuilt
            // from that tip's task list before the entry is removed. The count is temp.Count - i:
            // with [10, 11, 12] and id 11, i = 1, which gives 2.
            case 1:
                if (m_showDic.ContainsKey(id))
                {
                   if (m_showDic.Count > 0)
                   {
                       if (comTaskIDs.ContainsKey(m_showDic.Last().Key))
                       {
                           List<int> temp = comTaskIDs[m_showDic.Last().Key];
                           for (int i = 0; i < temp.Count; i++)
                           {
                               if(id == temp[i])
                               {
                                   str_cond = string.Format(defInfoTasks, (temp.Count - i));
                                   break;
                               }
                           }
                       }
                   }
                    SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.FucReminds);
                    m_showDic.Remove(id);
                    // After the removal, the tip shown switches to the last entry that enumeration
                    // yields, looked up by its begin id. When no entry remains, isOpenPre is
                    // cleared.
                    if (m_showDic.Count != 0)
                    {
                        DefInfo = GetDef(m_showDic.Last().Value);
                        defInfoTasks = SingleInstance<LanguageManager>.instance.GetValueById(this.DefInfo.m_des);


                        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.FucReminds);
                    }
                    else
                    {
                        isOpenPre = false;
                    }
                }
                else
                {
                    // A task that begins a tip adds an end-to-begin entry unless that end id is
                    // already tracked. It then becomes DefInfo and sets isOpenPre. GetDef cannot
                    // return null here because IsUnlockByBeginID checked the key.
                    if (IsUnlockByBeginID(id))
                    {
                        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.FucReminds);
                        UnlockTipsDef def = GetDef(id);
                        if (!m_showDic.ContainsKey(def.m_endId))
                        {
                            DefInfo = GetDef(id);
                            defInfoTasks = SingleInstance<LanguageManager>.instance.GetValueById(this.DefInfo.m_des);
                            isOpenPre = true;
                            m_showDic.Add(DefInfo.m_endId, id);
                        }
                    }
                    // str_cond is recomputed against the last tracked entry's task list, which may
                    // be the one just added.
                    if (m_showDic.Count > 0)
                    {
                        if (comTaskIDs.ContainsKey(m_showDic.Last().Key))
                        {
                            List<int> temp = comTaskIDs[m_showDic.Last().Key];
                            for (int i = 0; i < temp.Count; i++)
                            {
                                if (id == temp[i])
                                {
                                    str_cond = string.Format(defInfoTasks, (temp.Count - i));
                                    break;
                                }
                            }
                        }
                    }
                    SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.FucReminds);
                }
                break;
            #endregion
            #region 等级
            // Here id is the player's level. Each def whose begin is at or below the level is
            // added, and then any entry whose end is at or below it is removed. With begin 10 and
            // end 20, level 15 keeps the tip; level 25 adds it, then drops it.
            case 2:
                List<int> ends = new List<int>();
                List<int> begins = new List<int>();
                
                foreach (KeyValuePair<int, UnlockTipsDef> item in defDic)
                {
                    if (item.Key <= id)
                    {
                        begins.Add(item.Key);
                    }
                    if (item.Value.m_endId <= id)
                    {
                        ends.Add(item.Value.m_endId);
                    }
                }
                for (int i = 0; i < begins.Count; i++)
                {
                    // The check is by value (begin id) because the entries are keyed by end id.
                    if (!(m_showDic.ContainsValue(begins[i])))
                    {
                        m_showDic.Add(GetDef(begins[i]).m_endId, begins[i]);
                    }
                }
                for (int i = 0; i < ends.Count; i++)
                {
                    m_showDic.Remove(ends[i]);
                }
                if (m_showDic.Count == 0)
                {
                    isOpenPre = false;
                }
                else
                {
                    DefInfo = GetDef(m_showDic.Last().Value);
                    defInfoTasks = SingleInstance<LanguageManager>.instance.GetValueById(this.DefInfo.m_des);
                    if (m_showDic.Count > 0)
                    {
                        if (comTaskIDs.ContainsKey(m_showDic.Last().Key))
                        {
                            List<int> temp = comTaskIDs[m_showDic.Last().Key];
                            for (int i = 0; i < temp.Count; i++)
                            {
                                // The position in the task list comes from the first entry of
                                // TaskManager.getList, which must hold at least one task at this
                                // point.
                                if (SingleInstance<TaskManager>.instance.getList[0].def.m_id == temp[i])
                                {
                                    str_cond = string.Format(defInfoTasks, (temp.Count - i));
                                    break;
                                }
                            }
                        }
                    }
                    SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.FucReminds);
                    isOpenPre = true;
                }
                break;
                #endregion
        }
    }
    /// <summary>
    /// 刷新新开启项
    /// </summary>
    public void RefrushDef()
    {
        // The scan order follows defDic's enumeration, because both kinds of def can end the loop
        // early.
        foreach (KeyValuePair<int, UnlockTipsDef> item in defDic)
        {
            // For type-1 (task) defs, only the first one whose end task is not complete and not
            // yet tracked is added, and then the scan stops.
            if (item.Value.m_type == 1)
            {
                if (!SingleInstance<TaskManager>.instance.IsCompleteTask(item.Value.m_endId)
                   && !m_showDic.ContainsKey(item.Value.m_endId))
                {
                    m_showDic.Add(item.Value.m_endId, item.Value.m_beginId);
                    break;
                }
            }
            else
            {
                // Level defs are tracked while the level is inside the half-open range begin to
                // end.
                if (SingleInstance<GameGlobalData>.instance.playerData.m_info.m_level >= item.Value.m_beginId
                    && SingleInstance<GameGlobalData>.instance.playerData.m_info.m_level < item.Value.m_endId)
                {
                    if (!m_showDic.ContainsKey(item.Value.m_endId))
                    {
                        m_showDic.Add(item.Value.m_endId, item.Value.m_beginId);
                    }
                }
                else if (SingleInstance<GameGlobalData>.instance.playerData.m_info.m_level < item.Value.m_endId)
                {
                    isOpenPre = false;
                    break;
                }
                else
                {
                    // When the level is past the range, the first def is added if its end id is
                    // not already present.
                    UnlockTipsDef def = defDic.First().Value;
                    if (!m_showDic.ContainsKey(def.m_endId))
                        m_showDic.Add(def.m_endId, def.m_beginId);
                }
            }
        }
        // With nothing tracked, listeners are still notified so the tip can be cleared.
        if (m_showDic.Count == 0)
        {
            isOpenPre = false;
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.FucReminds);
            return;
        }
        DefInfo = GetDef(m_showDic.Last().Value);
        defInfoTasks = SingleInstance<LanguageManager>.instance.GetValueById(this.DefInfo.m_des);
        if (m_showDic.Count > 0)
        {
            if (comTaskIDs.ContainsKey(m_showDic.Last().Key))
            {
                List<int> temp = comTaskIDs[m_showDic.Last().Key];
                for (int i = 0; i < temp.Count; i++)
                {
                    if (SingleInstance<TaskManager>.instance.getList[0].def.m_id == temp[i])
                    {
                        // This count is one higher than in RefrushInfo. With a list of three and a
                        // match at i = 1 it gives 3.
                        str_cond = string.Format(defInfoTasks, (temp.Count - i +1));
                        break;
                    }
                }
            }
        }
        isOpenPre = true;
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.FucReminds);
    }
}
