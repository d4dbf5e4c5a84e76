/*
 * Drives a daily-activity reminder widget. On Start it reads every daily activity's time slots
 * into an HHMM-keyed table sorted by start time, then shows the next slot after the current server
 * time with its icon and item text. Four activity events and a daily-refresh event re-run
 * ActivityNotice and Show. These pick the noticed activity of a tracked type into m_data and make
 * the widget's visibility follow activityBtn. Each frame Update turns m_data's state into an open
 * label or a countdown to the start, and may start a delayed join prompt. Clicks and the prompt go
 * through ButtonOnClick or Enter, which check map, level and unlocks before sending an enter
 * request.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoNetWorkMessage;
using System.Collections;
using System.Linq;
using System;
using RoleAutoAction;
using SingleInstance;

public class ActivityTime : MonoBehaviour
{
    /// <summary> 活动显示框 </summary>
    [SerializeField]
    UIGrid m_grid;
    /// <summary> 按钮 </summary>
    [SerializeField]
    UIButton m_button;
    /// <summary> 显示图片 </summary>
    [SerializeField]
    UISprite m_sprite;
    /// <summary> 显示倒计时 </summary>
    [SerializeField]
    UIJumpLabel m_time;
    /// <summary> 道具信息 </summary>
    [SerializeField]
    UILabel m_goods;
    /// <summary> 选中外框 </summary>
    [SerializeField]
    GameObject m_selectObj;
    /// <summary> 需要提示的活动类型列表 </summary>
    [SerializeField]
    List<Activity_Type> m_type;
    /// <summary> 背景图 </summary>
    [SerializeField]
    SpriteArray m_array;
    /// <summary> 考虑到有活动显示Btn功能关闭，通过这个来记录判断活动显示Btn是否关闭 </summary>
    [SerializeField]
    GameObject activityBtn;

    /// <summary> 活动数据 </summary>
    ActivityDataBase m_data;
    /// <summary> 日常活动数据 </summary>
    DailyActivityDataBase m_dailyData;
    /// <summary>
    /// Set once StartEnter has opened the join prompt, so Update does not start another; OnEnable
    /// clears it.
    /// </summary>
    bool isEnter;
    string m_advanceNote;
    /// <summary> 需要显示的活动Id </summary>
    int m_activeID = 10;
    /// <summary> 活动提醒的字典（开始的时间(已按照时间顺序整理), 时间id） </summary>
    Dictionary<int, int> m_neatenDic;

    /// <summary> 是否有活动提醒 </summary>
    bool isActivityNote;

    /// <summary>
    /// All four notice events go to one handler, which receives only the activity type and reads
    /// the activity itself from ActivityManager.notice.
    /// </summary>
    void Awake()
    {
        SingleInstance<UIEventManager>.instance.AddEvent<Activity_Type>(UIEventEnum.ActivityWillOpenNotice, ActivityNotice);
        SingleInstance<UIEventManager>.instance.AddEvent<Activity_Type>(UIEventEnum.ActivityOpenNotice, ActivityNotice);
        SingleInstance<UIEventManager>.instance.AddEvent<Activity_Type>(UIEventEnum.ActivityCloseNotice, ActivityNotice);
        SingleInstance<UIEventManager>.instance.AddEvent<Activity_Type>(UIEventEnum.ActivityNoticeClose, ActivityNotice);
    }

    void Start()
    {
        // Show returns early until m_neatenDic exists, and that table is built further down in
        // this method.
        SingleInstance<UIEventManager>.Instance.AddEvent(UIEventEnum.DailyActivityRef, Show);
        //刚开始显示开启的 优先显示
        Activity_Type type = m_type[0];
        foreach (var item in SingleInstance<ActivityManager>.instance.notice)
        {
            if (item.Value != null && m_type.Contains(item.Key))
            {
                type = item.Key;
                break;
            }
        }

        //初始化 存储开启时间的整理
        Dictionary<int, int> orderDic = new Dictionary<int, int>();
        List<ActivityDataBase> list = SingleInstance<ActivityManager>.instance.GetTabActivity(ActivityTab_Type.DailyActivity);
        for (int i = 0; i < list.Count; i++)
        {
            ActivityDef activityDef = list[i].activiDef;
            string dailyActivityTime = activityDef.m_times;
            // m_times is read as eight fields split on commas and semicolons: indices 0-3 are the
            // first slot's start and end hour and minute, 4-7 the same for the second slot,
            // matching how ActivityUIShow reads them.
            string[] tempTime = dailyActivityTime.Split(new char[] { ',', ';' });
            // Hour and minute are padded to two digits and parsed, so 9 and 5 give "0905" and the
            // key 905, which sorts like clock time. The first activity to claim a start time keeps
            // it, and the second slot is only added when the first slot's key was new.
            if (!orderDic.ContainsKey(int.Parse(tempTime[0].ToString().PadLeft(2, '0') + tempTime[1].ToString().PadLeft(2, '0'))))
            {
                orderDic.Add(int.Parse(tempTime[0].ToString().PadLeft(2, '0') + tempTime[1].ToString().PadLeft(2, '0')), activityDef.m_iD);
                int secondKey = int.Parse(tempTime[4].ToString().PadLeft(2, '0') + tempTime[5].ToString().PadLeft(2, '0'));
                if (!orderDic.ContainsKey(secondKey))
                {
                    orderDic.Add(secondKey, activityDef.m_iD);
                }
            }

        }
        //整理
        m_neatenDic = orderDic.OrderBy(p => p.Key).ToDictionary(o => o.Key, o => o.Value);

        // Runs once with the chosen type so the widget is filled without waiting for an event.
        ActivityNotice(type);
    }

    /// <summary>
    /// 入“关卡副本”关闭
    /// </summary>
    void Show()
    {
        MapDef mapDef = SingleInstance<MapDefManager>.instance.GetDataByID(SingleInstance<GameGlobalData>.instance.mapData.m_mapID);
        // Returns while the current map has no definition or before Start has built m_neatenDic.
        if (mapDef==null|| m_neatenDic == null)
        {
            return;
        }
        // Only on maps whose m_type is 1, with at least one slot, does the widget follow
        // activityBtn's visibility; on any other map it is hidden.
        if (mapDef.m_type == 1 && m_neatenDic.Count != 0)
        {
            this.gameObject.SetActive(activityBtn.activeSelf);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 显示上面的活动UI
    /// </summary>
    void ActivityIndicatesShow()
    {
        isActivityNote = false;

        DateTime today = Helpers.GMT;
        DateTime now = today.AddSeconds(Helpers.serverTime);
        // Clock time is Helpers.GMT plus Helpers.serverTime seconds, reduced to HHMM; 14:30 gives
        // 1430, comparable with the m_neatenDic keys.
        int currtTimeInt = int.Parse(now.Hour.ToString().PadLeft(2, '0') + now.Minute.ToString().PadLeft(2, '0'));

        int n = 0;
        //时间对比
        foreach (int item in m_neatenDic.Keys)
        {
            // Keys ascend, so the first key later than now is the next slot today; a slot starting
            // this very minute counts as already started.
            if (item > currtTimeInt)
            {
                //显示UI
                ActivityUIShow(currtTimeInt, m_neatenDic[item]);
                n = 1;
                break;
            }
        }
        if (n == 1)
        {
            return;
        }
        // Every slot today has passed, so the earliest activity is shown with isStartValue set,
        // which forces its first slot's time text.
        ActivityUIShow(currtTimeInt, m_neatenDic.Values.First(), true);
    }

    /// <summary> 活动Ui显示 </summary>
    void ActivityUIShow(int timeInt, int id, bool isStartValue = false)
    {
        //显示UI
        DailyActivityDataBase activityData = SingleInstance<ActivityManager>.instance.GetActivity(id) as DailyActivityDataBase;

        string dailyActivityTime = activityData.activiDef.m_times;
        string[] tempTime = dailyActivityTime.Split(new char[] { ',', ';' });

        string startTime1 = tempTime[0].ToString().PadLeft(2, '0');
        string startTime2 = tempTime[1].ToString().PadLeft(2, '0');
        string startTime11 = tempTime[4].ToString().PadLeft(2, '0');
        string startTime22 = tempTime[5].ToString().PadLeft(2, '0');

        // With fields 10,0,10,30;20,0,20,30 and timeInt 1500, the first start 1000 is not later
        // but the second start 2000 is, so the label reads 20:00-20:30. When neither start is
        // later and isStartValue is false, the label keeps its old text.
        if (int.Parse(startTime1 + startTime2) > timeInt || isStartValue)
        {
            // The time range is wrapped in NGUI colour markup, which [-] closes.
            string timeValue = "[09e127]" + startTime1 + ":" + startTime2 + "-" + tempTime[2].ToString().PadLeft(2, '0') + ":" + tempTime[3].ToString().PadLeft(2, '0') + "[-]";
            m_time.SetText(timeValue);
        }
        else if (int.Parse(startTime11 + startTime22) > timeInt)
        {
            string timeValue = "[09e127]" + startTime11 + ":" + startTime22 + "-" + tempTime[6].ToString().PadLeft(2, '0') + ":" + tempTime[7].ToString().PadLeft(2, '0') + "[-]";
            m_time.SetText(timeValue);
        }
        // Icon and item text follow the shown slot's activity; ActivityNotice may override them
        // with the noticed activity straight afterwards.
        SetActivityID(activityData.type);
    }

    /// <summary> 设置图标和物品数据通过Type </summary>
    void SetActivityID(Activity_Type type)
    {
        // Each listed type sets both the button sprite and the ShowIconDefManager key; an unlisted
        // type changes neither, so the item text below uses the last key set.
        switch (type)
        {
            case Activity_Type.SandCityWar:
                m_button.normalSprite = m_array[DailyActivitySprite.SandCityWar];
                m_activeID = 13;
                break;
            case Activity_Type.ExorciseDemons:
                m_button.normalSprite = m_array[DailyActivitySprite.ExorciseDemons];
                m_activeID = 14;
                break;
            case Activity_Type.BraveTrials:
                m_button.normalSprite = m_array[DailyActivitySprite.BraveTrials];
                m_activeID = 15;
                break;
            case Activity_Type.Feast:
                m_button.normalSprite = m_array[DailyActivitySprite.Feast];
                m_activeID = 10;
                break;
            case Activity_Type.Fam:
                m_button.normalSprite = m_array[DailyActivitySprite.Fam];
                m_activeID = -1;
                break;
            case Activity_Type.MonsterSiege:
                m_button.normalSprite = m_array[DailyActivitySprite.MonsterSiege];
                m_activeID = 11;
                break;
            case Activity_Type.KungFu:
                m_button.normalSprite = m_array[DailyActivitySprite.KungFu];
                m_activeID = 12;
                break;
            case Activity_Type.FamTreasure:
                m_button.normalSprite = m_array[DailyActivitySprite.FamTreasure];
                m_activeID = 16;
                break;
        }
        // The item text is the localised string from the ShowIconDef row for m_activeID.
        m_goods.text = SingleInstance<Helpers>.Instance.GetLanguageString(SingleInstance<ShowIconDefManager>.Instance.GetDataByID(m_activeID).m_daily_activities);
    }

    /// <summary>
    /// Removes each of the five handlers added in Awake and Start.
    /// </summary>
    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<Activity_Type>(UIEventEnum.ActivityWillOpenNotice, ActivityNotice);
        SingleInstance<UIEventManager>.instance.RemoveEvent<Activity_Type>(UIEventEnum.ActivityOpenNotice, ActivityNotice);
        SingleInstance<UIEventManager>.instance.RemoveEvent<Activity_Type>(UIEventEnum.ActivityCloseNotice, ActivityNotice);
        SingleInstance<UIEventManager>.instance.RemoveEvent<Activity_Type>(UIEventEnum.ActivityNoticeClose, ActivityNotice);
        SingleInstance<UIEventManager>.Instance.RemoveEvent(UIEventEnum.DailyActivityRef, Show);
    }

    void OnEnable()
    {
        // Clearing isEnter lets the join prompt run again after the widget is re-enabled.
        isEnter = false;
    }

    void ActivityNotice(Activity_Type type)
    {
        // Untracked types hide the widget, as does an empty slot table; the empty check also keeps
        // ActivityIndicatesShow from calling First() on no entries.
        if (!m_type.Contains(type)||m_neatenDic.Keys.Count==0)
        {
            this.gameObject.SetActive(false);
            return;
        }
        // The next-slot display is refreshed first, which also clears isActivityNote before it may
        // be set again below.
        ActivityIndicatesShow();
        // m_data becomes null when notice has no entry for this type, which stops Update's display
        // and makes ButtonOnClick show a message.
        m_data = SingleInstance<ActivityManager>.instance.notice.ContainsKey(type) ? SingleInstance<ActivityManager>.instance.notice[type] : null;
        m_dailyData = m_data as DailyActivityDataBase;
        if (m_data != null)
        {
            isActivityNote = true;
            // A noticed activity overrides the icon and item text chosen for the next slot.
            SetActivityID(m_data.type);
            m_sprite.MakePixelPerfect();
        }
        bool bShow = SingleInstance<ActivityManager>.Instance.JudgeSimpleActive(m_activeID) && m_data != null;
        if (m_activeID.Equals(-1))
            bShow = m_data != null;

        // Label jumping, grid layout and the selection frame are reset so Update can start the
        // open-state display again.
        m_time.bJump = false;
        m_grid.repositionNow = true;
        m_selectObj.SetActive(false);
        //防止在“活动”关闭后再开台时 出现显示
        this.gameObject.SetActive(this.activityBtn.activeSelf);
    }

    void Update()
    {
        if (m_data != null)
        {
            switch (m_data.state)
            {
                case ActivityState_Type.Open:
                    //开始计时
                    if (!m_time.bJump && !isEnter)
                    {
                        m_time.SetText(Helpers.Language(10066), true);
                        m_selectObj.SetActive(true);
                        // The join prompt starts only when global setting 1 has m_activity_tips
                        // set to 1 and loading reports complete.
                        if (SingleInstance<GlobalVariableDefManager>.instance.GetDataByID(1).m_activity_tips == 1 && SingleInstance<LoadingData>.instance.isLoadingComplete == 1)
                        {
                            StartCoroutine(StartEnter());
                        }
                    }
                    break;
                case ActivityState_Type.Close:
                    DailyActivityDataBase dailyData = m_data as DailyActivityDataBase;
                    // Seconds until the activity starts, zero for non-daily data and clamped at
                    // zero; 125 seconds formats as 2 and 5, and "/n" in the language string
                    // becomes a line break.
                    int time = dailyData == null ? 0 : dailyData.startTime - (int)Helpers.serverTime;
                    time = time <= 0 ? 0 : time;
                    string str = string.Format(Helpers.Language(900238), (time / 60), (time % 60)).Replace("/n", "\n");

                    m_time.SetText(str);
                    m_selectObj.SetActive(false);
                    break;
            }
        }
    }

    ///活动跳转
    public void ButtonOnClick()
    {
        // Jumping to an activity is only allowed on the world map; on any other map a message is
        // shown instead.
        if (SceneHelper.s_currentMapType!= CommonEnum.Map_Type.World_Map)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(10067));
            return;
        }
        // Needs a noticed activity from the last ActivityNotice call.
        if (m_data==null|| !isActivityNote)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(900246));
            return;
        }
        if (m_data.state == ActivityState_Type.Open)
        {
            // UI state is cleared before the type-specific jump; for types not listed below
            // nothing further happens.
            SingleInstance<UIManager>.instance.ClearState();
            string unlockTask;
            switch (m_data.type)
            {
                case Activity_Type.KungFu:
                case Activity_Type.ExorciseDemons:
                case Activity_Type.BraveTrials:
                case Activity_Type.FamTreasure:
                case Activity_Type.Feast:
                case Activity_Type.Fam:
                case Activity_Type.MonsterSiege:
                    {
                        SingleInstance<ActivityManager>.instance.SkipToDailyActivity(m_data);
                    }
                    break;
                case Activity_Type.SandCityWar:
                    {
                        // The guild UI opens with command "4" only when the guild function is
                        // unlocked and the camp ID is non-zero; otherwise the message names
                        // whichever condition failed.
                        if (SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Guild_Fun) && SingleInstance<CampManager>.instance.m_campID != 0)
                        {
                            SingleInstance<UIManager>.instance.OpenUI<UIGuild>(PanelShowStyle.CenterScaleBigNomal).SetCommand("4");
                        }
                        else
                        {
                            if (!SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Guild_Fun))
                            {
                                SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.Guild_Fun);
                            }
                            else if (SingleInstance<CampManager>.instance.m_campID == 0)
                            {
                                unlockTask = SingleInstance<LanguageManager>.instance.GetValueById(70180);
                                SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, unlockTask);
                            }
                        }
                    }
                    break;
            }
        }
        else
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(900246));
        }
    }

    /// <summary> 活动参与提示 </summary>
    IEnumerator StartEnter()
    {
        // Nothing is shown if the player's level is below the activity's or the main character is
        // dead, and isEnter then stays false.
        if (Helpers.level >= m_data.level && !MainCharacter.instance.m_control.m_fsmMachine.GetState().KindOf(CharacterStateType.DEAD_STATE))
        {
            yield return new WaitForSeconds(1.5f);

            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>()
            .SetHint(HintType.L40_Hint, string.Format(Helpers.Language(952501), m_data.name), Helpers.Language(70002), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
            }, Helpers.Language(70001), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
                //参与检测
                if (SceneHelper.s_currentMapType!= CommonEnum.Map_Type.World_Map)
                {
                    SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(10067));
                }
                else
                {
                    Enter();
                }
            });
            // Set once the prompt has been opened, so Update does not start it again.
            isEnter = true;
        }
    }

    public void Enter()
    {
        // Called from the prompt's join button; every branch reads m_data, so a null only logs an
        // error.
        if (m_data == null)
        {
            Debug.LogError("活动数据为null");
            return;
        }

        // Dreamland needs its function unlocked; KungFu, ExorciseDemons, BraveTrials, FamTreasure
        // and Feast need the player's level to reach m_data.level; Fam and MonsterSiege skip both
        // checks here.
        switch (m_data.type)
        {
            case Activity_Type.Dreamland:
                {
                    if (!SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.DreamLand_Fun))
                    {
                        SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.DreamLand_Fun);
                        return;
                    }
                    Dreamland();
                }
                break;
            case Activity_Type.KungFu:
                {
                    if (Helpers.level < m_data.level)
                    {
                        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, string.Format(Helpers.Language(30116), m_data.level));
                        return;
                    }
                    KungFu();
                    if (m_data.state == ActivityState_Type.Close) return;
                }
                break;
            case Activity_Type.ExorciseDemons:
                {
                    if (Helpers.level < m_data.level)
                    {
                        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, string.Format(Helpers.Language(30116), m_data.level));
                        return;
                    }
                    ExorciseDemons();
                    if (m_data.state == ActivityState_Type.Close) return;
                }
                break;
            case Activity_Type.BraveTrials:
                {
                    if (Helpers.level < m_data.level)
                    {
                        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, string.Format(Helpers.Language(30116), m_data.level));
                        return;
                    }
                    BraveTrials();
                    if (m_data.state == ActivityState_Type.Close) return;
                }
                break;
            case Activity_Type.FamTreasure:
                {
                    if (Helpers.level < m_data.level)
                    {
                        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, string.Format(Helpers.Language(30116), m_data.level));
                        return;
                    }
                    FamTreasure();
                    if (m_data.state == ActivityState_Type.Close) return;
                }
                break;
            case Activity_Type.Feast:
                {
                    if (Helpers.level < m_data.level)
                    {
                        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, string.Format(Helpers.Language(30116), m_data.level));
                        return;
                    }
                    FeastButtonOnClick();
                }
                break;
            case Activity_Type.Fam:
                FamButtonOnClick();
                break;
            case Activity_Type.MonsterSiege:
                MonsterSiegeButtonOnClick();
                break;
        }
    }

    /// <summary> 上古遗迹 </summary>
    void Dreamland()
    {
        // Asks the map server to enter copy map m_data.mapId with enter type EMT_ClickBinEntry.
        c2gs_pre_enter_copy_map msg = new c2gs_pre_enter_copy_map();
        msg.copy_id = m_data.mapId;
        msg.enter_type = (byte)EnterMapType.EMT_ClickBinEntry;
        SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_pre_enter_copy_map);
    }

    /// <summary> 武道会 </summary>
    void KungFu()
    {
        if (m_data.state == ActivityState_Type.Open)
        {
            // m_dailyData is m_data cast to DailyActivityDataBase. Entry needs more than 180
            // seconds before endTime: with endTime 1000 and serverTime 850, only 150 remain, so a
            // message is shown instead.
            long l = m_dailyData.endTime - Helpers.serverTime;
            if (l > 180)
            {
                c2gs_pre_enter_map_activity msg = new c2gs_pre_enter_map_activity();
                msg.activity_id = m_data.id;
                SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_pre_enter_map_activity);
                // Auto-fight starts right after the request is sent, without waiting for a reply.
                SingleInstance<AutoRealize>.instance.BeginAutoFight(false, 15f);
            }
            else
            {
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(901069));
            }
        }
        else
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(30115));
        }
    }

    /// <summary> 驱魔令 </summary>
    void ExorciseDemons()
    {
        // Same rule as KungFu, open state and more than 180 seconds left; only the closed-state
        // message differs.
        if (m_data.state == ActivityState_Type.Open)
        {
            long l = m_dailyData.endTime - Helpers.serverTime;
            if (l > 180)
            {
                c2gs_pre_enter_map_activity msg = new c2gs_pre_enter_map_activity();
                msg.activity_id = m_data.id;
                SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_pre_enter_map_activity);
                SingleInstance<AutoRealize>.instance.BeginAutoFight(false, 15f);
            }
            else
            {
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(901069));
            }
        }
        else
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(70352));
        }
    }

    /// <summary> 勇者试炼 </summary>
    void BraveTrials()
    {
        // Same entry rule as KungFu: open state and more than 180 seconds before endTime.
        if (m_data.state == ActivityState_Type.Open)
        {
            long l = m_dailyData.endTime - Helpers.serverTime;
            if (l > 180)
            {
                c2gs_pre_enter_map_activity msg = new c2gs_pre_enter_map_activity();
                msg.activity_id = m_data.id;
                SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_pre_enter_map_activity);
                SingleInstance<AutoRealize>.instance.BeginAutoFight(false, 15f);
            }
            else
            {
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(901069));
            }
        }
        else
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(70352));
        }
    }

    /// <summary> 家族寻宝 </summary>
    void FamTreasure()
    {
        // Same entry rule as KungFu: open state and more than 180 seconds before endTime.
        if (m_data.state == ActivityState_Type.Open)
        {
            long l = m_dailyData.endTime - Helpers.serverTime;
            if (l > 180)
            {
                c2gs_pre_enter_map_activity msg = new c2gs_pre_enter_map_activity();
                msg.activity_id = m_data.id;
                SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_pre_enter_map_activity);
                SingleInstance<AutoRealize>.instance.BeginAutoFight(false, 15f);
            }
            else
            {
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(901069));
            }
        }
        else
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(70352));
        }
    }

    /// <summary> 结义盛宴 </summary>
    void FeastButtonOnClick()
    {
        // Same entry rule as KungFu, with its own closed-state message.
        if (m_data.state == ActivityState_Type.Open)
        {
            long l = m_dailyData.endTime - Helpers.serverTime;
            if (l > 180)
            {
                c2gs_pre_enter_map_activity msg = new c2gs_pre_enter_map_activity();
                msg.activity_id = m_data.id;
                SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_pre_enter_map_activity);
                SingleInstance<AutoRealize>.instance.BeginAutoFight(false, 15f);
            }
            else
            {
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(901069));
            }
        }
        else
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(900203));
        }
    }

    /// <summary> 家族篝火 </summary>
    void FamButtonOnClick()
    {
    }

    /// <summary> 守卫铜锣湾 </summary>
    void MonsterSiegeButtonOnClick()
    {
        if (m_data.state == ActivityState_Type.Open)
        {
            int nowMapId = SingleInstance<GameGlobalData>.instance.mapData.m_mapID;
            // Entry is refused when the player is already on the activity's map, before the
            // 180-second check applies.
            if (nowMapId != m_data.mapId)
            {
                long l = m_dailyData.endTime - Helpers.serverTime;
                if (l > 180)
                {
                    c2gs_pre_enter_map_activity msg = new c2gs_pre_enter_map_activity();
                    msg.activity_id = m_data.id;
                    SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_pre_enter_map_activity);
                    SingleInstance<AutoRealize>.instance.BeginAutoFight(false, 15f);
                }
                else
                {
                    SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(901069));
                }
            }
            else
            {
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(900243));
            }
        }
        else
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(900242));
        }
    }
}
