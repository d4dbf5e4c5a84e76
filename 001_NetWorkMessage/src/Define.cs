/*
 * Game-wide constants, grouped by the comment lines above each block. The groups are sign-in
 * result and reset codes, scene names, limits and timeouts, integer IDs whose trailing comments
 * give the text each one stands for, sound and sprite IDs, two-element string arrays that pair a
 * text ID with its text, two UI colors, and mutable static settings for host, versions, query keys
 * and rendering limits. No method runs here. The only run-time work is static field
 * initialization, where SoldeVikPayWeb is built once from IP. UnityEngine is imported for Color,
 * the only engine type used.
 */
using UnityEngine;

/// <summary>
/// A plain class with no instance members, so callers use it only as Define.Name. Const members are
/// copied into each place that reads them when that code is compiled. Static fields are read from
/// the type at run time. A const change therefore reaches a caller only once the caller is
/// recompiled, while a new value stored in a static field while running is seen by every later
/// read.
/// </summary>
public class Define
{
    /// <summary>
    /// The sign-in outcome codes form one consecutive set, 0 through 3. Any other number matches
    /// none of these names and falls to whatever default the reading code has.
    /// </summary>
    public const int SignIn_Success = 0;
    public const int SignIn_OrderError = 1;
    public const int SignIn_ReceiveError = 2;
    public const int SignIn_LevelLimit = 3;
    /// <summary>
    /// The reset kinds reuse 1 and 2, the same numbers as SignIn_OrderError and
    /// SignIn_ReceiveError. A bare value of 1 therefore cannot be told apart by value alone;
    /// compare it only against the group it was produced for.
    /// </summary>
    public const int SignIn_ResetDay = 1;
    public const int SignIn_ResetMonth = 2;

    /// <summary>
    /// EMPTYSCENE differs from LOGIN further down only in the case of its first letter. Default C#
    /// string equality is case-sensitive, so "Login" == "login" is false and the two constants are
    /// not interchangeable.
    /// </summary>
    public const string EMPTYSCENE = "Login";
    public const string INITSCENE = "xuanren";
    //打开奇遇宝箱
    public const string OPENREWORDBOX = "OPENREWORDBOX";

    public const int SMSMAXNUMBER = 30;

    public const int SIGNINDAY = 28;
    public const int SERIALSIGNIN = 4;

    // VIP最高等级
    public const int VIPLVMAX = 10;

    // 好友上限
    public const int FRIENDNUMMAX = 50;

    // 好友申请超时
    public const float FRIENDTIME = 10f;

    // 炼狱失败时间
    public const float PURGATORYFAILTIME = 10f;

    // 炼狱挑战自动退出时间
    public const long PURGATORY_AUTO_TIME = 10L;

    // 炼狱复活自动退出时间
    public const long RESURGENCE_AUTO_TIME = 30L;

    // 炼狱击败boss跳转
    public const float PURGATORYFAILDELAYTIME = 1.8f;

    // 战盟功能没有任务延迟跳转
    public const float CAMPTASKDELAY = 0.5f;

    // 每档活动能获得的奖励物品最大数量
    public const int ACTIVITYPRIZEMAXNUM = 4;

    // 登录场景名字
    public const string LOGIN = "login";

    /// <summary>
    /// Distinct from INITSCENE, which lacks the 01 suffix. The two are separate constants, and
    /// changing one leaves the other as it is.
    /// </summary>
    public const string SCENE = "xuanren01";

    /// <summary>
    /// A plain int level value. It shares the number 10 with VIPLVMAX, but only by value; editing
    /// either leaves the other at 10.
    /// </summary>
    public const int INT_TASK_GRADE = 10; // 任务等级
    public const int INT_CDKEY_LENGTH = 16; // CDKEY长度
    /// <summary>
    /// The L suffix makes this a long, like PURGATORY_AUTO_TIME and RESURGENCE_AUTO_TIME above.
    /// Comparing it with a long needs no cast, and comparing it with an int promotes the int to
    /// long first.
    /// </summary>
    public const long LONG_ACTIVITY_TIME_LIMIT = 180L; // 活动结束时间>=180

    // 玩家角色名字四到六个字符串长度
    public const int USER_NAME_LENGTH = 6;

    // 变身衣服模型最大值
    public const string WARRIOR_BASE_CLOTHES = "ZS_LV01";
    /// <summary>
    /// The base names use a two-letter prefix plus _LV01, and the display names a prefix plus
    /// 01_Display. The display set has a fourth prefix, CK, for the assassin entry. Letter case
    /// differs between LV01 here and Lv01 in PET_ATL_CLOTHES, so any spelling change must keep each
    /// string exactly as written.
    /// </summary>
    public const string MASTER_BASE_CLOTHES = "FS_LV01";
    public const string TAOIST_BASE_CLOTHES = "DS_LV01";
    public const string WARRIOR_MAX_CLOTHES = "ZS01_Display";
    public const string MASTER_MAX_CLOTHES = "FS01_Display";
    public const string TAOIST_MAX_CLOTHES = "DS01_Display";
    public const string ASSASSIN_MAX_CLOTHES = "CK01_Display";
    public const string PET_ATL_CLOTHES = "BB_KuLou_Lv01";
    /// <summary>
    /// Set to 50, the same value as FRIENDNUMMAX, but the two are separate constants; raising one
    /// leaves the other at 50.
    /// </summary>
    public const int MAX_RECORD_NUM = 50;

    // 最大仓库数
    public const int MAX_DEPOT_NUM = 400;
    // 一页仓库数
    public const int Page_DEPOT_NUM = 40;
    /// <summary>
    /// At Page_DEPOT_NUM = 40 per page, MAX_DEPOT_NUM = 400 fills exactly 10 pages and this 240
    /// fills exactly 6. A value that is not a multiple of 40 leaves a partly filled last page; for
    /// example, 250 gives 6 full pages plus 10 slots.
    /// </summary>
    public const int Max_HuntDEPOT_NUM = 240;

    /// <summary>
    /// An effect name kept as a string, unlike the integer text IDs that follow.
    /// </summary>
    public const string EFFECT_FINISH_TASK = "ui_wanchengrenwu";

    // 登陆界面 账号、密码字段 id
    public const int ID_Role_Level = 10113;
    /// <summary>
    /// The login-screen IDs mostly lie in 10112..10122, while ID_Server_Weihu and ID_Login_Tips
    /// come from other ranges. ID_Role_Level is listed first although its value, 10113, is one
    /// above ID_Server_Area.
    /// </summary>
    public const int ID_Server_Area = 10112;
    public const int ID_Server_Weihu = 320701;
    public const int ID_Server_HaveRole = 10114;
    public const int ID_Account_Is_Empty = 10117;
    public const int ID_Password_Is_Empty = 10118;
    public const int ID_RoleName_Is_Empty = 10119;
    public const int ID_No_Role_Need_Delete = 10120;
    public const int ID_Sure_Delete_Role = 10121;
    public const int ID_No_Choice_Role = 10122;
    public const int ID_Login_Tips = 1030;

    // 创建角色字段 id
    public const int ID_Name_Keyword = 10110;
    public const int ID_FactionName_Keyword = 10166;

    // 聊天邀请组队
    public const int ID_Private_Chat = 10124;
    /// <summary>
    /// Together with ID_Private_Chat, the chat-invite IDs run 10124 through 10127 with no gaps.
    /// </summary>
    public const int ID_See_Info = 10125;
    public const int ID_Add_Friend = 10126;
    public const int ID_Request_To_Team = 10127;

    // 炼狱
    public const int ID_AutoResurgence = 901120; // 自动复活提示

    // 背包界面部分
    public const int ID_BagFull = 70034;
    public const int ID_StorehouseFull = 70382;

    // 寄售界面部分
    public const int ID_AuctionHouseCondition = 900122;
    public const int ID_DecomposeHint = 901055;
    public const int ID_DoubleReelHint = 901431; //转盘界面 出现2倍的轮盘界面是提示

    // 地图入口限制等级
    public const int ID_TargetMapLimitLevel = 940601;

    // 快速使用
    public const int ID_QuickItem_Exhausted = 10115;
    /// <summary>
    /// The two quick-item messages are 10115 and 10116, which sit just below the chat-invite range.
    /// Title and tips use the separate pair 32401 and 32402.
    /// </summary>
    public const int ID_No_Set_QuickItem = 10116;
    public const int ID_QuickItem_Title = 32401;
    public const int ID_QuickItem_Tips = 32402;

    // 界面通用的字段
    public const int ID_Sure = 70001;                                 //定
    /// <summary>
    /// Several IDs here are shared elsewhere. ID_Paycheck's 70339 reappears as the string "70339"
    /// in ID_Lottery_HomePay, and ID_GoldLess_Paycheck's 100016 is reused by
    /// ID_Task_OfferSpendLimit and ID_CostLimit. Whatever entry a shared number selects is the same
    /// for every name that holds it.
    /// </summary>
    public const int ID_Cancel = 70002;                               //取消
    public const int ID_Paycheck = 70339;                             //充值
    public const int ID_Buy = 10030;                                  //购买
    public const int ID_GetPath = 901112;                             // 获取途径
    public const int ID_GoldLess_Paycheck = 100016;                   // 元宝不足，前往充值

    // 聊天系统
    public const int ID_Chat_CurrentChannel = 10001;                  // 附近|【所在地图名称】
    /// <summary>
    /// Together with ID_Chat_CurrentChannel, the channel IDs run 10001 through 10007 consecutively.
    /// Further down, Chat_World and Chat_Private reuse 10005 and 10006, while the other Chat_
    /// channel names use 9520xx values.
    /// </summary>
    public const int ID_Chat_TeamChannel = 10002;                     // 队伍
    public const int ID_Chat_FactionChannel = 10003;                  // 行会
    public const int ID_Chat_CampChannel = 10004;                     // 战盟
    public const int ID_Chat_WorldChannel = 10005;                    // 世界
    public const int ID_Chat_PrivateChannel = 10006;                  // 私聊
    public const int ID_Chat_SystemChannel = 10007;                   // 系统
    /// <summary>
    /// The trailing texts with {0} and {1} are composite format strings. string.Format(text, "A",
    /// "hi") on "【{0}】：{1}" gives "【A】：hi". Passing fewer arguments than the highest index plus one
    /// throws FormatException.
    /// </summary>
    public const int ID_Chat_PlayerSay = 10009;                       // 【{0}】：{1}
    public const int ID_Chat_SelfToPlayerSay = 10010;                 // 你对【{0}】说：{1}
    public const int ID_Chat_PlayerToSelfSay = 10011;                 // 【{0}】对你说：{1}
    public const int ID_Chat_SelfSay = 10014;                         // 我：{0}
    public const int ID_Chat_Display = 10015;                         // 时装展示
    public const int ID_Chat_Player = 10017;                          // 【{0}】：{1}
    public const int ID_Chat_Self = 10018;                            // 我：{0}
    public const int ID_Chat_PrivateName = 10025;                     // 【{0}】
    public const int ID_Chat_VoIP_No = 901074;                        // 该设备不支持语音聊天
    public const int ID_Chat_World = 30117;                           // 离线玩家非离线状态下不可进行世界频道聊天
    public const int ID_Chat_Yet_Exist_Display = 10123;               // 已成功展示到聊天栏中
    public const int ID_Chat_Yet_Exist_Room = 906512;                 // 您已在房间内
    public const int ID_Chat_Not_Online = 906513;                     // 您不在线，无法私聊
    public const int ID_Friend_Apply = 906515;                        // 需要先添加好友才可以操作
    /// <summary>
    /// The limit text has one placeholder for a character count. ID_Voice_Time_Least_Limit states
    /// its one-minute limit as literal text, so it needs no argument.
    /// </summary>
    public const int ID_Voice_Time_Most_Limit = 906516;               // 多于{0}个字的聊天信息不能进行语音
    public const int ID_Voice_Time_Least_Limit = 906517;              // 超过1分钟的聊天信息不能进行语音
    public const int ID_Voice_Tips = 906518;                          // 手指向上滑动取消录音
    public const int ID_Chat_Time_Limit = 70033;                      // 聊天间隔时间过短
    public const int ID_Chat_World_Level_Limit = 902371;              // 达到{0}级开放
    public const int ID_Chat_Current_Level_Limit = 902372;            // 达到{0}级开放

    // 任务（日常、主线、扶持、行会、悬赏）
    public const int ID_Task_Main_NotCompleted = 11101;               // 紧急的任务，不完成不可领取下一条。
    /// <summary>
    /// The main-line messages 11101 and 11102 open a run that reaches 11105. The NPC prompts then
    /// continue at 11114 through 11120.
    /// </summary>
    public const int ID_Task_Main_Completed = 11102;                  // 恭喜你完成了主线任务，前往世界地图开放新篇章吧！
    public const int ID_Task_YetReceived = 11103;                     // 完成本任务后可用于下一级
    public const int ID_Task_CanReceived = 11104;                     // 更多任务等着你！
    public const int ID_Task_Completed = 11105;                       // 完成任务后
    public const int ID_Task_NPC_MainFeeder = 11114;                  // 主线和扶持
    public const int ID_Task_NPC_Daily = 11115;                       // 日常、行会、悬赏
    public const int ID_Task_NPC_MainFeeder_Completed = 11116;        // 主线和扶持任务已完成提示语
    public const int ID_Task_NPC_Daily_Completed = 11117;             // 日常、悬赏任务、活动任务目标已完成提示语
    public const int ID_Task_NPC_MainFeeder_NotCompleted = 11118;     // 主线和扶持任务未完成提示语
    public const int ID_Task_NPC_Daily_NotCompleted = 11119;          // 日常、悬赏任务未完成提示语
    /// <summary>
    /// This text has a single {0} for the required count; for example, 5 fills it as 要完成5次才能完成任务.
    /// </summary>
    public const int ID_Task_TargetNumber = 11120;                    // 要完成{0}次才能完成任务
    public const int ID_Task_NoTask = 900302;                         // 暂无可接任务
    public const int ID_Task_GiveUp = 10111;                          // 放弃任务
    public const int ID_Task_FactionLoop = 920306;                    // 你已经完成一轮环任务，是否继续
    public const int ID_Task_FactionPleaseTurnIn = 920304;            // 请先交还{0}级的行会任务
    public const int ID_Task_FactionTurnInError = 920305;             // 你刚刚完成了上一轮的行会环任务。系统要求你至少等待2小时再领取新一轮。更多日常任务欢迎挑战
    public const int ID_Task_FactionSureTurnIn = 920522;              // 确定交还 {0} 任务吗
    /// <summary>
    /// The five task-type labels run 920220 through 920224 in main, feeder, daily, faction and
    /// offer order.
    /// </summary>
    public const int ID_Task_MainType = 920220;                       // 主线
    public const int ID_Task_FeederType = 920221;                     // 扶持
    public const int ID_Task_DailyType = 920222;                      // 日常
    public const int ID_Task_FactionType = 920223;                    // 行会
    public const int ID_Task_OfferType = 920224;                      // 悬赏
    public const int ID_Task_ReceiveTaskText = 920504;                // 接取任务
    /// <summary>
    /// 80034 is also held by ID_GiftPacks_Receive and ID_Comment_GetReward.
    /// </summary>
    public const int ID_Task_ReceiveAwardText = 80034;                // 领取奖励
    public const int ID_Task_TurnItemIn = 920505;                     // 交还物品
    public const int ID_Task_SureTurnIn = 920506;                     // 确认交还任务吗
    public const int ID_Task_OfferDes = 920508;                       // 任务描述：
    public const int ID_Task_OfferTarget = 920510;                    // 任务指引：
    public const int ID_Task_OfferReward = 920511;                    // 任务奖励：
    public const int ID_Task_OfferGet = 920512;                       // 装载 任务将自动接取
    /// <summary>
    /// The offer texts cluster in 920504..920522 but are listed out of numeric order; 920509 comes
    /// after 920508 and before 920513. Order in the source carries no meaning, only the values do.
    /// </summary>
    public const int ID_Task_OfferTitle = 920509;                     // {0}星任务
    public const int ID_Task_OfferTips = 920507;                      // 悬赏任务货币足够的情况下可以确保接下来的四次刷新为你提供更优质的悬赏挑战
    public const int ID_Task_OfferTipsStar = 920513;                  // {0}钻石
    public const int ID_Task_OfferRefresh = 920514;                   // 刷新任务
    public const int ID_Task_OfferCanGet = 920515;                    // 接取任务
    public const int ID_Task_OfferGoing = 920516;                     // 进行中
    public const int ID_Task_OfferFinish = 920518;                    // 完成
    public const int ID_Task_OfferGetGo = 920519;                     // 寻路
    public const int ID_Task_OfferRefreshTips1 = 920521;              // 刷新需要花费
    public const int ID_Task_OfferRefreshTips2 = 920521;              // 刷新需要花费
    public const int ID_Task_OfferSpendLimit = 100016;                // 元宝不足，前往充值
    public const int ID_Task_GuildTaskTips = 920310;                  // 已完成所有行会任务，等待2小时后新一轮任务开始。在此期间可接取日常任务。

    // 任务UI栏
    public const int ID_Task_MainTypeName = 930201;                   // 【主线任务】
    /// <summary>
    /// The task-bar type names use 930201..930206, except the daily one, which takes 70211 from an
    /// older range.
    /// </summary>
    public const int ID_Task_FeederTypeName = 930202;                 // 【扶持任务】
    public const int ID_Task_DailyTypeName = 70211;                   // 【日常任务】
    public const int ID_Task_StuffTypeName = 930203;                  // 【活动任务】
    public const int ID_Task_OfferTypeName = 930204;                  // 【悬赏任务】
    public const int ID_Task_FactionTypeName = 930206;                // 【行会任务】
    /// <summary>
    /// Two placeholders, level first and name second; for example, 30 and X format as 【30级】X.
    /// </summary>
    public const int ID_Task_TaskName = 930209;                       // 【{0}级】{1}
    public const int ID_Task_TaskDes = 11109;                         // 任务描述：
    public const int ID_Task_OfferTaskDes = 930205;                   // 悬赏任务描述：
    public const int ID_Task_FactionTaskDes = 930207;                 // 行会任务描述：
    public const int ID_Task_NotTask = 930208;                        // 当前暂无更多任务可接，记得23:00前完成日常任务哦，悬赏任务也可以赚取更多财富呢。
    public const int ID_Task_AutoTask = 10021;                        // 自动任务
    public const int ID_Task_GiveUpTask = 11112;                      // 您当前正在进行的任务尚未完成，是否放弃挑选的任务？
    public const int ID_Task_GetOfferTask = 930251;                   // 悬赏任务
    public const int ID_Task_GetFactionTask = 930252;                 // 行会任务
    /// <summary>
    /// 70320 lies outside the 9302xx range used by the other task-bar entries.
    /// </summary>
    public const int ID_Task_CompleteTask = 70320;                       // 完成任务

    // 社交界面
    public const int ID_Social_Friend = 80072;                        // 好友
    /// <summary>
    /// ID_Social_Friend and ID_Social_FriendText at the end of this block both hold 80072.
    /// </summary>
    public const int ID_Social_Mail = 80073;                          // 邮件
    public const int ID_Social_MyFriend = 80001;                      // 我的好友
    public const int ID_Social_FriendValidate = 80002;                // 好友验证
    public const int ID_Social_NearbyPlayer = 80003;                  // 附近的人
    public const int ID_Social_FriendLevel = 80004;                   // 等级
    public const int ID_Social_FriendFighting = 80005;                // 战力
    public const int ID_Social_FriendOperation = 80006;               // 操作
    public const int ID_Social_FriendNumberText = 80007;              // 好友数
    /// <summary>
    /// Generic counter format. string.Format with 12 and 50 gives "12/50", and ID_Social_MailNumber
    /// below has the same shape.
    /// </summary>
    public const int ID_Social_FriendNumber = 80008;                  // {0}/{1}
    public const int ID_Social_FriendAdd = 80009;                     // 加
    public const int ID_Social_FriendAgree = 80010;                   // 同意
    public const int ID_Social_FriendRefuse = 80011;                  // 拒绝
    public const int ID_Social_FriendAgrees = 80012;                  // 全部同意
    public const int ID_Social_FriendRefuses = 80013;                 // 全部拒绝
    public const int ID_Social_ApplyFriend = 80014;                   // 申请添加您为好友
    public const int ID_Social_Refresh = 80015;                       // 换一批
    public const int ID_Social_AddFriend = 80016;                     // 加好友
    public const int ID_Social_FriendChat = 80017;                    // 聊天
    public const int ID_Social_FriendTeam = 80018;                    // 组队
    public const int ID_Social_FriendMail = 80019;                    // 邮件
    public const int ID_Social_FriendDelete = 80020;                  // 删除
    public const int ID_Social_FriendSee = 80021;                     // 查看
    public const int ID_Social_FriendSureAdd = 80023;                 // 确定添加好友？
    public const int ID_Social_FriendCancelAdd = 80024;               // 取消添加好友？
    public const int ID_Social_FriendDeleteConfirm = 80025;           // 确定删除好友{0}？
    public const int ID_Social_FriendAddTitle = 80026;                // 加好友
    public const int ID_Social_FriendInputText = 80027;               // 请输入好友名称
    /// <summary>
    /// The three expiry texts run 80037 through 80039 for minute, hour and day granularity, and
    /// each takes one number in {0}.
    /// </summary>
    public const int ID_Social_MailExpireMinute = 80037;              // 该邮件{0}分钟后过期
    public const int ID_Social_MailExpireHour = 80038;                // 该邮件{0}小时后过期
    public const int ID_Social_MailExpireDay = 80039;                 // 该邮件{0}天内过期
    public const int ID_Social_MailAttachment = 80041;                // 附件
    public const int ID_Social_MailNumber = 80042;                    // {0}/{1}
    public const int ID_Social_MailReceives = 80043;                  // 全部领取
    public const int ID_Social_MailReceive = 80044;                   // 领取
    public const int ID_Social_MailDelete = 80045;                    // 删除
    public const int ID_Social_FriendText = 80072;                    // 好友


    // 炼狱
    public const int ID_Purgatory_HistoryMaxLayer = 10026;            // 最高记录
    /// <summary>
    /// The purgatory IDs mostly lie in 10026..10045, with extra entries in the 400019..401056 and
    /// 70341..70344 ranges.
    /// </summary>
    public const int ID_Purgatory_HistoryMaxLayerNumber = 10027;      // 最多挑战到{0}层
    public const int ID_Purgatory_Plus = 10028;                       // 积累
    public const int ID_Purgatory_PlusNumber = 10029;                 // {0}元素亲和
    public const int ID_Purgatory_SureSpend = 10030;                  // 确定花费
    public const int ID_Purgatory_RuleTitle = 10031;                  // 玩法规则
    public const int ID_Purgatory_Rule = 10032;                       // 深渊之路深达生死岛下，每30层为Boss楼层，每一届的Boss层会有所不同，失败或退出都不会扣除炼狱刷新次数；领取奖励后就重新计算可刷新次数，从第1层开始刷新，玩法中可能有一些小的调整，具体活动时间请关注活动中心提示调整哦~。
    public const int ID_Purgatory_LayerNumber = 10033;                // 第 {0}层
    public const int ID_Purgatory_RecommendFighting = 10034;          // 推荐
    public const int ID_Purgatory_BossLevel = 10035;                  // BOSS层
    public const int ID_Purgatory_RewardTitle = 10036;                // 可得奖励
    /// <summary>
    /// Remaining/total counter; for example, 3 and 5 give 剩余次数：3/5.
    /// </summary>
    public const int ID_Purgatory_SurplusTime = 10037;                // 剩余次数：{0}/{1}
    public const int ID_Purgatory_Sweeps = 10038;                     // 快速扫荡
    public const int ID_Purgatory_ResetCurrentLayer = 10203;          // 重置前当前最高层为 {0} 层
    public const int ID_Purgatory_Dekaron = 10039;                    // 继续挑战
    public const int ID_Purgatory_CurrentLayer = 10040;               // 当前最高层为 {0} 层
    public const int ID_Purgatory_BuyPlusHint = 10041;                // 完成对应元素成就可获得刷新次数哦，继续加油吧！
    public const int ID_Purgatory_BuyPlusLimit = 10042;               // 今日已达购买次数上限，提升VIP可以增加购买次数。({0}/{1})
    public const int ID_Purgatory_BuyTimeHint = 10043;                // 今日还可购买{0}次，每次可增加{1}次刷新次数
    public const int ID_Purgatory_BuyTimeVip = 10044;                 // 达到VIP{0}，可额外增加1次购买机会
    public const int ID_Purgatory_BuyTimeLimit = 10045;               // 今日已无购买机会，提升VIP可以增加购买次数。
    public const int ID_Purgatory_KillBoss = 400019;                  // 只有击杀炼狱Boss才能获得这些稀有材料哦、
    public const int ID_Purgatory_KillNumber = 70127;                 // 击杀数{0}
    public const int ID_Purgatory_Next = 400020;                      // 挑战下一层
    public const int ID_Purgatory_Leave = 400022;                     // 离开
    /// <summary>
    /// The text has one {0} for seconds. If it is filled with PURGATORYFAILTIME (10f), default
    /// float formatting prints "10".
    /// </summary>
    public const int ID_Purgatory_FailTime = 70341;                   // 挑战失败~{0}秒后退出
    public const int ID_Purgatory_FailLeave = 70342;                  // 退出挑战
    public const int ID_Purgatory_Target = 400023;                    // 达成 {0} 波
    public const int ID_Purgatory_Complete = 400024;                  // 命运眷顾，真是不可思议！
    public const int ID_Purgatory_CannotSweeps = 400025;              // 只有挑战完成第{0}层之后才能进行快速挑战（每天21:00-24:00）。
    public const int ID_Purgatory_SweepsReward = 400026;              // 历史最高{0}层扫荡后可获得{1}元宝奖励
    public const int ID_Purgatory_CannotDekaron = 400027;             // 继续挑战的次数不够，活动倒计时结束才能继续。
    public const int ID_Purgatory_DekaronMax = 401056;                // 你已到达最高层
    public const int ID_Purgatory_LimitUseProp = 70344;               // 炼狱不能使用药品
    /// <summary>
    /// The start and stop notices for auto challenge are consecutive, 30118 and 30119.
    /// </summary>
    public const int ID_Purgatory_AutoGoNext = 30118;                 // 已开始自动挑战，开始倒数
    public const int ID_Purgatory_AutoLeave = 30119;                  // 已停止自动挑战
    public const int ID_Purgatory_Normal = 360009;                    // 特殊怪物
    public const int ID_Purgatory_Team = 360001;                      // 组队炼狱

    /// <summary>
    /// The team-purgatory IDs occupy 360001 through 360012 with every value used exactly once. That
    /// includes ID_Purgatory_Team at 360001 and ID_Purgatory_Normal at 360009.
    /// </summary>
    public const int ID_Purgatory_TeamLayer = 360003;                   // 历史最高层
    public const int ID_Purgatory_TeamRule = 360004;                    // 玩法规则
    public const int ID_Purgatory_TeamEnterNeedTeam = 360008;           // 需要进入队伍才能进入组队炼狱副本
    public const int ID_Purgatory_TeamPassTimeLabel = 360005;           // 最好{0}通关
    public const int ID_Purgatory_TeamPassTimeText = 360006;            // 通关时间
    public const int ID_Purgatory_TeamPassLayerLabel = 360007;          // 已通关{0}
    public const int ID_Purgatory_TeamRewardLabel = 360002;             // 组队炼狱奖励
    public const int ID_Purgatory_TeamRewardNumber = 360010;            // 剩余次数：{0}/{1}
    /// <summary>
    /// The member suffixes 1 and 2 match the numbering written into the texts themselves.
    /// </summary>
    public const int ID_Purgatory_TeamRule1 = 360011;                   // 1、进入副本后眼前快速出现三波小怪，每层均有30个小怪要击杀。
    public const int ID_Purgatory_TeamRule2 = 360012;                   // 2、队伍内每位玩家享有独有且有些相同的怪物属性，挑战无失败，仅战力值 。

    // 限时副本
    public const int ID_NoOperation = 70347;                          // 该操作没有开启
    /// <summary>
    /// 100016 is shared with ID_GoldLess_Paycheck and ID_Task_OfferSpendLimit.
    /// </summary>
    public const int ID_CostLimit = 100016;                           // 元宝不足，前往充值
    public const int ID_ExitCopy = 70311;                             // 退出副本
    /// <summary>
    /// Takes a minute count in {0}.
    /// </summary>
    public const int ID_OpenCountdown = 900238;                       // 活动的{0}分钟后开启

    // 活动
    public const int ID_Activitying = 10066;                          // 活动进行中，请返回限时地图
    /// <summary>
    /// The two activity notices are consecutive at 10066 and 10067. The full-bag notice at 10071
    /// comes from the same range.
    /// </summary>
    public const int ID_ActivityRemind = 10067;                       // 活动马上开启，请领取活动中心的进入提醒
    public const int ID_BagIsFull = 10071;                            // 背包已过满，请清理背包后再进行领取

    // 活动中心
    public const int ID_BackCity = 70604;                             // 返回:{0}

    // 签到
    public const int ID_SignIn_MonthSignInText = 70126;               // 本月累计签到
    /// <summary>
    /// The sign-in labels run 70126 through 70132 in one consecutive block.
    /// </summary>
    public const int ID_SignIn_MonthSignInNumber = 70127;             // {0}次
    public const int ID_SignIn_MonthSignInDayText = 70128;            // 本日累计签到
    public const int ID_SignIn_SerialDays = 70129;                    // 连续签到{0}天
    public const int ID_SignIn_SignIn = 70130;                        // 签     到
    public const int ID_SignIn_YetReceive = 70131;                    // 已领取
    public const int ID_SignIn_Vip = 70132;                           // VIP签到倍数

    // 领取奖励提示
    public const int ID_Activity_RewardTab = 730001;                  // 活动奖励
    /// <summary>
    /// The tab labels come from three ranges: 73000x for reward, limit-time and daily, 30090 for
    /// rebate and 901951 for ranking.
    /// </summary>
    public const int ID_Activity_LimitTimeTab = 730002;               // 活动限时
    public const int ID_Activity_DailyTab = 730003;                   // 日常活动
    public const int ID_Activity_RebateTab = 30090;                   // 充值返利
    public const int ID_Activity_RankingTab = 901951;                 // 排行周榜
    public const int ID_Activity_CountDown = 730004;                  // 活动结束倒计时：
    /// <summary>
    /// CountDown1 takes four values in day, hour, minute, second order; for example, 1, 2, 3, 4
    /// give 1天2时3分4秒. Neither it nor CountDown2 pads its values, unlike the D2 formats further
    /// down.
    /// </summary>
    public const int ID_Activity_CountDown1 = 730005;                 // {0}天{1}时{2}分{3}秒
    public const int ID_Activity_CountDown2 = 730006;                 // {0}小时{1}分{2}秒
    public const int ID_Activity_TimeTitle = 730007;                  // 时间：
    public const int ID_Activity_ExplainTitle = 730008;               // 说明：
    public const int ID_Activity_Receive = 730009;                    // 领取奖励
    public const int ID_Activity_ReplenishReceive = 740001;           // 补领剩余次数
    public const int ID_Activity_ReplenishReceiveTips = 740002;       // 消耗{0}元宝补领剩余{1}次额外奖励
    public const int ID_Activity_Exchange = 901313;                   // 兑换
    public const int ID_Activity_NotCanReceive = 730010;              // 活动未完成
    public const int ID_Activity_Goto = 400028;                       // 前往
    public const int ID_Activity_CDKeyExchange = 400029;              // 礼包兑换
    public const int ID_Activity_InputCDKey = 400030;                 // 请输入礼包码
    /// <summary>
    /// An eight-digit ID. It still fits in int, whose maximum is 2147483647.
    /// </summary>
    public const int ID_Activity_InputCDKeyPay = 80000091;            // 充值礼包码
    public const int ID_Activity_InputCDKeyError = 901068;           // 礼包码无效
    //回归活动（宴会）
    public const int ID_Activity_FeastGetExp = 400031;                // 获得：经验{0}
    /// <summary>
    /// The feast labels run 400031 through 400034, and each takes one value through {0}.
    /// </summary>
    public const int ID_Activity_FeastGetGold = 400032;               // 绑定元宝{0}
    public const int ID_Activity_FeastBuyDouble = 400033;             // {0}元宝 2倍
    public const int ID_Activity_FeastCountdown = 400034;             // 距领取结束：{0}查看详情
    public const int ID_Activity_FeastGet = 10301;                    // 领取（
    public const int ID_Activity_NoOpen = 900201;                     // 该活动暂未开启
    public const int ID_Activity_YetEnd = 900200;                     // 该活动已结束
    public const int ID_Activity_CountDown3 = 900202;                 // 领取倒计时：
    public const int ID_Activity_FeastNoOpen = 900203;                // 距领取结束：0天00时00分00秒
    /// <summary>
    /// Two placeholders, hours then minutes, for the wait before double experience can be started
    /// again.
    /// </summary>
    public const int ID_Activity_FeastYetDouble = 730016;             // 本次已开启双倍经验，如需二次开启，请于{0}小时{1}分钟后再尝试.
    public const int ID_Activity_FeastBuy = 730017;                   // 开启双倍经验
    public const int ID_Activity_FeastExit = 730018;                  // 关闭
    public const int ID_Activity_MonsterSiegeNoOpen = 900242;         // 该活动还没开启，请查看活动时间。
    public const int ID_Activity_MonsterSiegeCanJion = 900243;        // 距离活动开启：
    // 战盟战
    public const int ID_Activity_FamNoOpen = 900245;                  // 活动已结束
    /// <summary>
    /// 900246 carries the same label text as ID_Activity_MonsterSiegeCanJion at 900243 but is a
    /// separate ID.
    /// </summary>
    public const int ID_Activity_WillOpen = 900246;                   // 距离活动开启：
    public const int ID_Activity_FamExit = 900247;                    // 退出活动场景
    public const int ID_Activity_NoOpenTips = 70352;                  // 你来晚了，活动已经结束！

    /// <summary>
    /// The opening hours are literal text inside the entry, not values taken from any constant
    /// here.
    /// </summary>
    public const int ID_Activity_TimeLimit = 901069;                  // 活动已截止，唯有遗憾~（每天12：00~22：00）

    // VIP特权优惠
    public const int ID_Activity_VipDiscountTips = 30402;             // VIP52等级之后方可以开启，VIP等级越高可开启次数越多，每天拥有组队PK过敌人获得额外元宝，可以购买首杀奖励，每天可额外获得7000元宝。
    /// <summary>
    /// Both VIP texts take the VIP level in {0}.
    /// </summary>
    public const int ID_Activity_VipDiscountGoto = 30404;             // VIP{0}可开启次数
    public const int ID_Activity_VipDiscountLevelLimit = 30406;       // VIP{0}解锁

    // 排行福利
    public const int ID_Activity_RankingLead = 901910;                // 西瓜排行福利 战力榜即可点击领取
    public const int ID_Activity_RankingNone = 901916;                // 无

    // 购买返利
    public const int ID_Activity_BuyGrowthFundGoto = 902153;          // 成长基金
    /// <summary>
    /// The growth-fund pair is consecutive, 902153 and 902154.
    /// </summary>
    public const int ID_Activity_BuyGrowthFundTips = 902154;          // 购买成长基金可见

    // 在线福利
    public const int ID_Online_Time = 80035;                          // 在线{0}分钟
    /// <summary>
    /// {0} is a minute count. 80036 is also held by ID_Activity_CardReceive.
    /// </summary>
    public const int ID_Online_Receive = 80036;                       // 领取
    public const int ID_Online_NotReceive = 32403;                    // 今日已领取

    // 礼包界面
    public const int ID_GiftPacks_Receive = 80034;                    // 领    取
    /// <summary>
    /// 10070 also appears as the string "10070" in ID_Lottery_RuleClose, and 70131 is shared with
    /// ID_SignIn_YetReceive and ID_Activity_CardYetReceive.
    /// </summary>
    public const int ID_GiftPacks_IKnow = 10070;                      // 知道了
    public const int ID_GiftPacks_YetReceive = 70131;                 // 已领取

    // UI_Turntable
    public const int ID_Turntable_Free = 10077;                       // 免费
    /// <summary>
    /// Free, once, ten times and a general count run 10077 through 10080 consecutively.
    /// </summary>
    public const int ID_Turntable_Once = 10078;                       // 抽×1
    public const int ID_Turntable_TenTimes = 10079;                   // 抽×10
    public const int ID_Turntable_Times = 10080;                      // 抽×{:0}
    public const int ID_Turntable_Fail = 900262;                      // 抽取失败，转盘出错
    public const int ID_Turntable_Tips = 10095;                       // 礼包达到一定大小时将自动统一发放道具礼包中
    public const int ID_Turntable_TipsTitle = 900286;                 // 自动领取
    public const int ID_Turntable_Winning = 900287;                   // 中奖通知
    public const int ID_Turntable_Count = 901117;                     // 累计
    public const int ID_Turntable_Ranking = 901118;                   // 转盘榜

    // 幻境
    public const int ID_Dreamland_Title = 401150;                     // 幻境之地
    /// <summary>
    /// The dreamland IDs come from several ranges: 401150 and 40117x for titles and level steps,
    /// 900225 for the prop title, 3008x for the level gate and 100048/100049 for currency.
    /// </summary>
    public const int ID_Dreamland_PropTitle = 900225;                 // 转移到 幻境凭证
    public const int ID_Dreamland_Level = 30085;                      // 等级不足  人物等级提升至{0}级方可进入
    public const int ID_Dreamland_Goto = 30087;                       // 提升{0}前往
    public const int ID_Dreamland_GotoLevel = 401175;                 // 提升 {0} 级
    public const int ID_Dreamland_GotoVipLevel = 401176;              // 或达到VIP等级 {0} 级
    /// <summary>
    /// 100048 and 100049 are separate from 100016, which the other not-enough-currency prompts
    /// share.
    /// </summary>
    public const int ID_Dreamland_GotoGoldLess = 100048;              // 元宝不足
    public const int ID_Dreamland_GotoSure = 100049;                  // 前往充值

    // 限时疲劳
    public const int ID_ChallengeTime = 30052;                        // 剩余时间：

    // 武道大会
    public const int ID_Activity_KungFuNoOpen = 30115;                // 今天已获得7000元宝，请下次再来
    /// <summary>
    /// Apart from the countdown and exit entries, the kung-fu IDs lie between 30109 and 30116.
    /// </summary>
    public const int ID_Activity_KungFuLevelLimit = 30116;            // 70级方可参加活动
    public const int ID_Activity_KungFuScore = 30111;                 // 积分：{0}
    public const int ID_Activity_KungFuKillNumber = 30112;            // 击杀数
    public const int ID_Activity_KungFuRanking = 30113;               // 玩家排行
    public const int ID_Activity_KungFuCountdown = 400035;            // 剩余时间：{0}秒
    /// <summary>
    /// The revive delay in seconds goes into {0}.
    /// </summary>
    public const int ID_Activity_KungFuRevive = 30110;                // 活动中无法使用技能传送，您在{0}秒后会自动复活
    public const int ID_Activity_KungFuReviveTips = 30109;            // {0}    ，果然是你啊！用了技能传送，倒计时从新开始计算
    public const int ID_Activity_KungFuExit = 730027;                 // {0} 退出武道之战场景

    // 沙城争霸
    public const int ID_SandCityWarHonour0 = 901300;                  // 成功租赁沙城
    /// <summary>
    /// The numeric suffix of each Honour name equals the last digit of its value, so HonourN is
    /// 901300 + N.
    /// </summary>
    public const int ID_SandCityWarHonour1 = 901301;                  // 挑战沙城失败
    public const int ID_SandCityWarHonour2 = 901302;                  // 战盟成员首杀后保护时间
    public const int ID_SandCityWarHonourEmpty = 901303;              // 无
    public const int ID_SandCityWarExit = 901304;                     // 剩余时间 0 退出沙城争霸
    public const int ID_SandCityWarRewardText0 = 906103;              // 三大战盟奖励在此领取
    public const int ID_SandCityWarRewardText1 = 906102;              // 沙城主是战盟首领专享的活动，领取战盟奖励后，首领是不能领取个人奖励的哦。

    // 祭坛膜拜
    public const int ID_Worship_Not = 910206;                         // 神明暂未降临[D1D0D0FF]（活动期间）08:00-18:00[-]
    /// <summary>
    /// The worship IDs occupy 910201 through 910214 with every value used exactly once, including
    /// ID_Worship_Not at 910206.
    /// </summary>
    public const int ID_Worship_NotFaction = 910201;                  // 你还没有加入任何战盟，无法参与膜拜
    public const int ID_Worship_Title = 910211;                       // 祭坛膜拜（每天8:00-18:00）
    public const int ID_Worship_Rule = 910207;                        // 玩法规则
    public const int ID_Worship_RuleContent = 910202;                 // 战盟神像可通过鲜花与烂菜叶进行膜拜，每日可投掷30朵鲜花和30个烂菜叶，若推倒神像则可获得可观的膜拜奖励，战盟至尊可额外获得一份奖励。
    public const int ID_Worship_Flower = 910208;                      // 鲜花{0}
    public const int ID_Worship_RottenEgg = 910209;                   // 烂菜叶{0}
    public const int ID_Worship_Surplus = 910210;                     // {0}次
    /// <summary>
    /// Three placeholders in hour, minute, second order.
    /// </summary>
    public const int ID_Worship_Time_Limit = 910212;                  // 您已成功膜拜战盟神像剩余{0}个小时{1}分钟{2}秒
    public const int ID_Worship_Flower_Limit = 910213;                // 您已成功投掷鲜花
    public const int ID_Worship_RottenEgg_Limit = 910214;             // 您已成功投掷烂菜叶
    public const int ID_Worship_Coin_Spend = 910204;                  // 确定花费 {0} 进行膜拜
    public const int ID_Worship_Coin_Less = 910203;                   // 您的游戏币不足，无法进行膜拜
    public const int ID_Worship_Gold_Spend = 910205;                  // 战盟神像已准备复活，消耗 {0} 可立刻完成复活等待
    /// <summary>
    /// Each activity has a title and an exit entry. The ExorciseDemons and BraveTrials titles are
    /// 901401/901402 and their exits 901403/901404; FamTreasure pairs 901450 with 901405. Only the
    /// BraveTrials exit takes the scene name through {0}.
    /// </summary>
    public const int ID_Activity_ExorciseDemonsTitle = 901401;        // 斩魔行动
    public const int ID_Activity_ExorciseDemonsExit = 901403;         // 退出 斩魔行动 场景
    public const int ID_Activity_BraveTrialsTitle = 901402;           // 勇者试炼
    public const int ID_Activity_BraveTrialsExit = 901404;            // 退出 {0} 场景
    public const int ID_Activity_FamTreasureTitle = 901450;           // 战盟宝藏
    public const int ID_Activity_FamTreasureExit = 901405;            // 退出 战盟宝藏 场景

    // 大转盘
    public const int ID_Activity_LuckyTurntable_Rule_Title = 904044;  // 转盘规则
    /// <summary>
    /// The lucky-turntable IDs lie between 904041 and 904065. The exception is EnterDepotTips at
    /// 906204, which sits next to the score-ring IDs 906201..906203.
    /// </summary>
    public const int ID_Activity_LuckyTurntable_Depot = 904041;       // 存储
    public const int ID_Activity_LuckyTurntable_Countdown = 904053;   // 结束倒计时
    public const int ID_Activity_LuckyTurntable_Ranking = 904045;     // 我的排名
    public const int ID_Activity_LuckyTurntable_Surplus = 904046;     // 剩余转盘券
    public const int ID_Activity_LuckyTurntable_Expend = 904047;      // 个人消耗
    public const int ID_Activity_LuckyTurntable_OneTime = 904048;     // 投 一 次
    public const int ID_Activity_LuckyTurntable_TenTime = 904049;     // 投 十 次
    public const int ID_Activity_LuckyTurntable_Hundred = 904050;     // 投 百 次
    public const int ID_Activity_LuckyTurntable_Personal = 904051;    // 个人记录
    public const int ID_Activity_LuckyTurntable_Anybody = 904052;     // 全服记录
    /// <summary>
    /// Two counts, the number bought first and the number given second.
    /// </summary>
    public const int ID_Activity_LuckyTurntable_BuyReel = 904054;     // 购{0}次 送{1} 次
    public const int ID_Activity_LuckyTurntable_ReelLess = 904055;    // 转盘券不足                         
    public const int ID_Activity_LuckyTurntable_Running = 904056;     // 转    动
    public const int ID_Activity_LuckyTurntable_YetEnd = 904057;      // 转盘已结束
    public const int ID_Activity_LuckyTurntable_Page = 904058;        // {0}页
    public const int ID_Activity_LuckyTurntable_Count = 904059;       // 转动{0}次
    public const int ID_Activity_LuckyTurntable_Extract = 904060;     // 提取
    public const int ID_Activity_LuckyTurntable_SortOut = 904061;     // 整理
    public const int ID_Activity_LuckyTurntable_DepotYetFull = 904062;// 暂存已满
    /// <summary>
    /// {0} takes the time and {1} the item won.
    /// </summary>
    public const int ID_Activity_LuckyTurntable_Record = 904063;      // 你在{0}转动转盘获得{1}
    public const int ID_Activity_LuckyTurntable_EndReward = 904064;   // 转盘结束
    public const int ID_Activity_LuckyTurntable_BagWillFull = 904065; // 背包即将满
    public const int ID_Activity_LuckyTurntable_EnterDepotTips = 906204; // 打开时，整理仓库内物品到背包中，关闭时如有物品则一定要提取

    // 限时积分环
    public const int ID_Activity_Score_RuleTitle = 906201;            // 积分规则
    /// <summary>
    /// The members are numbered from 0, while the texts they select are numbered from 1.
    /// </summary>
    public const int ID_Activity_Score_Rule0 = 906202;                // 1、活动开始后，所有地图内（土城除外）。随机刷新7个积分BOSS。
    public const int ID_Activity_Score_Rule1 = 906203;                // 2、活动开始后，玩家可以战胜BOSS获得积分，拥有最高积分的角色可以获得首位奖励。除此之外，每击杀5个积分boss还可获得额外积分奖励。
    public const int ID_Activity_Score_WillGetScore = 905113;         // 我的积分：{0}

    // 提示
    public const int ID_Team_TeamExpItem = 47000007;                  // 提示 领取组队经验需要小恶魔解封信

    // 月卡
    public const int ID_Activity_Gold = 901064;                       // 元宝
    /// <summary>
    /// An eight-digit ID like ID_Activity_InputCDKeyPay; it is still within int range.
    /// </summary>
    public const int ID_Activity_BindGold = 80000120;                 // 绑定元宝
    public const int ID_Activity_SurplusDay = 901066;                 // 剩余时间:{0}天
    public const int ID_Activity_Forever = 901067;                    // 永久
    /// <summary>
    /// Each of these three reuses an ID defined elsewhere: 10030 as ID_Buy, 80036 as
    /// ID_Online_Receive and 70131 as ID_GiftPacks_YetReceive.
    /// </summary>
    public const int ID_Activity_CardBuy = 10030;                     // 购买
    public const int ID_Activity_CardReceive = 80036;                 // 领取
    public const int ID_Activity_CardYetReceive = 70131;              // 已领取
    public const int ID_Activity_MonthCardTips = 902121;              // 超值月卡，贵族享受！
    public const int ID_Activity_MonthCardLeftName = 902122;          // 贵族月卡
    public const int ID_Activity_MonthCardRightName = 902123;         // 贵族月卡特权
    /// <summary>
    /// Two amounts, current first and required second, inside literal parentheses.
    /// </summary>
    public const int ID_Activity_MonthCardNeedGold = 902124;          // ({0}/{1}元宝)
    public const int ID_Activity_MonthCardGet1 = 902125;              // 直接获得
    public const int ID_Activity_MonthCardGet2 = 902126;              // {0}元宝到账

    // 离线挂机
    public const int ID_Offline_Title = 900296;                       // 离线挂机
    /// <summary>
    /// Three placeholders in hour, minute, second order for the accumulated offline time.
    /// </summary>
    public const int ID_Offline_Time = 900288;                        // 累计离线{0}小时{1}分钟{2}秒获得
    public const int ID_Offline_TimeTips = 900327;                    // (离线时间不足1分钟无法领取挂机奖励)
    public const int ID_Offline_Exp = 900289;                         // 经验{0}
    public const int ID_Offline_ExpTips = 900291;                     // 以11*离线小时数计算，每小时增加1%。用户离线24小时，可获得264%额外挂机奖励；用户离线48小时以上，可获得300%额外挂机奖励
    public const int ID_Offline_VipExpTips = 900292;                  // 当VIP等级满足VIP1时，离线时间满24小时以上，可额外获得基础离线经验收益的{0}%的离线经验。
    public const int ID_Offline_ExtraTitle = 900290;                  // 额外收益
    /// <summary>
    /// Free, double and five-times receive run 900293 through 900295, and each takes one amount in
    /// {0}.
    /// </summary>
    public const int ID_Offline_FreeReceive = 900293;                 // 免费领取   {0}
    public const int ID_Offline_DoubleReceive = 900294;               // 两倍领取   {0}
    public const int ID_Offline_FiveTimeReceive = 900295;             // 五倍领取   {0}
    public const int ID_Offline_NoExtra = 900297;                     // 无额外收益

    // BG 职业命名
    public const int ID_ButtonTitle = 901110;

    // 炼狱任务目标弹出领取奖励按钮提示
    public const int ID_CareerWarrior = 20011;                        // 战士 Warrior
    /// <summary>
    /// Together with ID_CareerWarrior, the career IDs run 20011 through 20013 in warrior, master,
    /// taoist order.
    /// </summary>
    public const int ID_CareerMaster = 20012;                         // 法师 Master
    public const int ID_CareerTaoist = 20013;                         // 道士 Taoist

    // 强化
    public const int ID_Strengthen = 901111;

    // 网络提示
    public const int ID_Network_ReLogin = 404023;                     // 重新链接 中...
    /// <summary>
    /// The reconnect and connecting texts are consecutive, 404023 and 404024. The three disconnect
    /// and relogin texts run 902411 through 902413.
    /// </summary>
    public const int ID_Network_Connect = 404024;                     // 连接中...
    public const int ID_DisConnect = 902411;                          // 与服务器断开链接，请尝试重新登录
    public const int ID_Get_Update_Fail = 902412;                     // 下载更新文件失败，请尝试重新登录
    public const int ID_ReLogin = 902413;                             // 重新启动客户端，请重新登录

    // 改名卡
    public const int ID_ChangeName_Title = 902605;                    // 是否使用改名卡？
    /// <summary>
    /// Takes the current role name in {0}.
    /// </summary>
    public const int ID_ChangeName_CurrentName = 902602;              // 角色当前名字：{0}
    public const int ID_ChangeName_NewName = 902603;                  // 请输入改名字
    public const int ID_ChangeName_Tips = 920701;                     // 请输入改名字

    // 购买界面
    public const int ID_Buy_Title = 40002;                            // 购买
    /// <summary>
    /// ID_Buy_Title and ID_Buy_Label both hold 40002, so they select the same entry.
    /// </summary>
    public const int ID_Buy_Level = 300008;                           // 需求
    public const int ID_Buy_Number = 300018;                          // 数量
    public const int ID_Buy_UnitPrice = 100036;                       // 单价
    public const int ID_Buy_TotalPrice = 300010;                      // 总计
    public const int ID_Buy_Label = 40002;                            // 购买

    // 战盟评论好礼
    public const int ID_Comment_Title = 320938;                       // 战盟评论好礼
    /// <summary>
    /// Two different IDs whose trailing comments show the same sentence.
    /// </summary>
    public const int ID_Comment_Content = 920401;                     // 公告上面工会好评活动，领取礼物需要关闭服务器后花相同的元宝才可以领取。
    public const int ID_Comment_Comment = 920531;                     // 公告上面工会好评活动，领取礼物需要关闭服务器后花相同的元宝才可以领取。
    public const int ID_Comment_GetReward = 80034;                    // 领    取
    public const int ID_Comment_BloodSlogan_A = 80000080;             // 立即评论
    public const int ID_Comment_BloodSlogan_B = 80000081;             // 生死门关闭2小时以上评论
    public const int ID_Skill_SetTips=320981;						  // 设置成功

    // 音效ID
    public const int ID_Music_Login = 1006;                           // 登陆
    /// <summary>
    /// Sound IDs form their own number space. 1000 and 1006 here are unrelated to text IDs with
    /// similar values. The display sounds for warrior, master and taoist are consecutive at
    /// 4008..4010, and the assassin one is 4033.
    /// </summary>
    public const int ID_Music_Hint = 4004;                            // Hint
    public const int ID_Musci_Choice = 1000;                          // ID
    public const int ID_Music_TaskComplete = 4006;                    // 任务完成
    public const int ID_Music_WarriorDisplay = 4008;                  // 战士展示
    public const int ID_Music_MasterDisplay = 4009;                   // 法师展示
    public const int ID_Music_TaoistDisplay = 4010;                   // 道士展示
    public const int ID_Music_AssassinDisplay = 4033;                 // 刺客展示
    public const int ID_Music_CommonButton = 4014;                    // 公用按钮
    public const int ID_Music_TurntableGoing = 4016;                  // 转盘转动
    public const int ID_Music_TurntableFinish = 4017;                 // 转盘结束
    /// <summary>
    /// Win and fail are consecutive, 3401 and 3402.
    /// </summary>
    public const int ID_Music_Win = 3401;                             // 胜利        
    public const int ID_Music_Fail = 3402;                            // 失败
    public const int ID_Music_ReceiveRewardSuccess = 4022;            // 领取奖励成功
    public const int ID_Music_OpenTheDoor = 4020;                     // 宝箱开
    public const int ID_Music_UseShop = 4032;						  // 购买商品

    /// <summary>
    /// First of the two-element string arrays. Index 0 holds a text ID written as a string and
    /// index 1 holds the matching text. int.Parse(ID_Task_IntoCopy[0]) yields 960304. readonly
    /// fixes only the array reference, so a write to an element is seen by every reader.
    /// </summary>
    public static readonly string[] ID_Task_IntoCopy = { "960304", "进入副本" };                   // 进入副本

    // 添加好友请求
    // 第6个用来 添加为好友申请通知对方需要输入参数
    public const int ID_AddFriendFail1 = 760001;                      // 今天已添加{0}次，还可以添加{1}次
    /// <summary>
    /// Together with the ID_AddFriendFail1 line, the 7600xx IDs from here through ID_UnknownError
    /// use every value from 760001 to 760041 exactly once, so the next unused value in the run is
    /// 760042.
    /// </summary>
    public const int ID_AddFriendFail2 = 760002;                      // 好友队列已满
    public const int ID_AddFriendFail3 = 760003;                      // 你和该玩家已经是好友
    public const int ID_AddFriendFail4 = 760004;                      // 对方不在线
    public const int ID_AddFriendFail5 = 760005;                      // 请求已被发送，请不要重复申请
    /// <summary>
    /// The requester name goes into {0}.
    /// </summary>
    public const int ID_AddFriendFail6 = 760006;                      // {0}申请添加你为好友
    public const int ID_NetworkException = 760007;                    // 网络异常,请稍后再试

    // 聊天
    public const int ID_ChatSendObjectIsNull = 760008;                // 私聊对象不能为空
    public const int ID_ChatSendContentIsNull = 760009;               // 聊天内容不能为空
    public const int ID_ChatContentIsNull = 760010;                   // 该内容不存在
    public const int ID_FunctionNotOpen = 760011;                     // {0}功能暂时没有开放
    public const int ID_HornNotEnough = 760012;                       // 喇叭不足
    public const int ID_NotCamp =760013;                              // 尚未加入战盟
    public const int ID_NotFaction = 760014;                          // 尚未加入任何工会
    public const int ID_NotTeam = 760015;                             // 尚未加入任何队伍
    /// <summary>
    /// This text and the next carry their own color markup, a bracketed hex color closed by [-], so
    /// the markup travels with the entry.
    /// </summary>
    public const int ID_NotTeamForbidUse = 920301;                    // [C0472B]当前未组队无法获得额外增益，快去邀请队友组建队伍吧！[-]
    public const int ID_NotEnoughTeamForbidUse = 930330;              // [C0472B]你必须加入一个3人以下队伍才能获得额外增益，请先退出当前队伍回到单人状态。在单人状态时增益给与你所在队伍中队长一样的奖励。[-]
    public const int ID_ChatCannotSelf = 760016;                      // 无法与自己进行私聊
    public const int ID_ChatVip = 760017;                             // VIP{0}  

    // 兑换CDKEY
    public const int ID_ActivityExchangeFormat = 760018;              // 已领取{0}
    public const int ID_RankingListNone = 760019;                     // 排行榜无数据
    public const int ID_RankingListWithout = 760020;                  // 无具体排行榜
    public const int ID_ChoiceArea = 760021;                          // 请选择区服
    public const int ID_AreaName = 760022;                            // @{0}
    public const int ID_ChangeArea = 760023;                          // 切换服务器
    /// <summary>
    /// The four server-status messages run 70803 through 70806 consecutively.
    /// </summary>
    public const int ID_ServerMaintenance = 70803;                    // 游戏在进行维护。
    public const int ID_ServerNotExist = 70804;                       // 该服务器不存在。
    public const int ID_ServerYetClose = 70805;                       // 该服务器已经关闭。
    public const int ID_ServerConnectError = 70806;                   // 服务器连接错误。
                                                                      
    // 客户端链接服务器的请求错误码
    public const int ID_LoginFail = 760024;                           // 登录失败，请重试
    /// <summary>
    /// The login error codes run 760024 through 760033 in one consecutive block.
    /// </summary>
    public const int ID_VersionError = 760025;                        // 当前版本异常
    public const int ID_AccountError = 760026;                        // 账户信息异常
    public const int ID_AccountTimeout = 760027;                      // 账户会话超时
    public const int ID_SignError = 760028;                           // 账号验证失败
    public const int ID_LoginException = 760029;                      // 登录出现异常
    public const int ID_AccountProhibit = 760030;                     // 账号封禁
    public const int ID_ServerFull = 760031;                          // 服务器已满，请选择其他服务器
    public const int ID_LoginError = 760032;                          // 请退出游戏后重试
    public const int ID_ItemNotExist = 760033;                        // 物品不存在
    public const int ID_ShopSelfVipOpen = 902305;                     // 未到达所需VIP等级

    // 战盟职位描述
    public const int ID_Faction_Position0 = 920219;                   // 成员
    /// <summary>
    /// The position IDs descend as the suffix rises. PositionN is 920219 - N, so Position2 is
    /// 920217.
    /// </summary>
    public const int ID_Faction_Position1 = 920218;                   // 副首领
    public const int ID_Faction_Position2 = 920217;                   // 首领

    // 创建角色
    public const int ID_ServerState_Normal = 930105;                  // 正常
    /// <summary>
    /// The four server states run 930105 through 930108 in normal, hot, full, Weihu order.
    /// </summary>
    public const int ID_ServerState_Hot = 930106;                     // 火爆
    public const int ID_ServerState_Full = 930107;                    // 满服
    public const int ID_ServerState_Weihu = 930108;                   // 维护
    public const int ID_CreateRoleFail = 760034;                      // 创建角色失败
    public const int ID_CreateRoleNameInvalid = 760035;               // 角色名称无效
    public const int ID_CreateRoleNameExist = 760036;                 // 角色名已被使用
    public const int ID_CreateRoleException = 760037;                 // 创建角色异常
    public const int ID_RepeatLogin = 760038;                         // 重复登录
    public const int ID_Plug = 760039;                                // 外挂
    public const int ID_SystemMaintain = 760040;                      // 系统维护
    public const int ID_UnknownError = 760041;                        // 未知错误
    /// <summary>
    /// Takes the estimated wait in minutes through {0}.
    /// </summary>
    public const int ID_LoginLineUp = 70601;                          // 正在排队，预计需要等待{0}分钟
    public const int ID_OperationOften = 70602;                       // 操作过于频繁，请过段时间再试

    //实例化聊天频道UI使用
    public const int Chat_System = 952061;                            // 系统频道
    /// <summary>
    /// Chat_World and Chat_Private repeat the values of ID_Chat_WorldChannel and
    /// ID_Chat_PrivateChannel. The remaining channel names use their own 9520xx IDs.
    /// </summary>
    public const int Chat_World = 10005;                              // 世界频道
    public const int Chat_Faction = 952060;                           // 战盟频道
    public const int Chat_Private = 10006;                            // 私聊频道
    public const int Chat_Team = 952059;                              // 队伍频道
    public const int Chat_Current = 952058;                           // 当前频道
    public const int Chat_Command = 906510;                           // 当前没有可击杀的对象
    public const int Chat_Anchor = 952402;                            // 坐标很遥远~还需骑马前往哦
    /// <summary>
    /// Square brackets are plain characters in a composite format string; only braces are special.
    /// Formatting with 10 and 20 gives "[10 20]".
    /// </summary>
    public const int Chat_Pointer = 902161;                           // [{0} {1}]
    public const int Chat_YetExistPoint = 952401;                     // 该坐标点已经上传过，不能重复分享

    // sprite
    public const int ID_Sprite_Chat_ChannelOpen = 10;                 // 返回按钮开起
    /// <summary>
    /// Sprite IDs form their own number space. Across the chat, task, mail, head and VIP groups,
    /// the values 1 through 21 are each used exactly once. The league-skill icons sit apart at 101
    /// and 102.
    /// </summary>
    public const int ID_Sprite_Chat_ChannelClose = 11;                // 返回按钮关闭
    public const int ID_Sprite_Chat_CurrentChannel = 12;              // 当前频道
    public const int ID_Sprite_Chat_TeamChannel = 13;                 // 组队频道
    public const int ID_Sprite_Chat_FactionChannel = 14;              // 公会频道
    public const int ID_Sprite_Chat_CampChannel = 15;                 // 战盟频道
    public const int ID_Sprite_Chat_WorldChannel = 16;                // 世界频道
    public const int ID_Sprite_Chat_PrivateChannel = 17;              // 私聊频道
    public const int ID_Sprite_Chat_SystemChannel = 18;               // 系统频道

    // 任务UI图标ID
    public const int ID_Sprite_Task_Icon_Main = 1;                            // 主线 
    /// <summary>
    /// The three task icons take 1..3, and the NPC state icons continue at 4..7.
    /// </summary>
    public const int ID_Sprite_Task_Icon_Feeder = 2;                          // 支线
    public const int ID_Sprite_Task_Icon_Daily = 3;                           // 日常
    public const int ID_Sprite_Task_Npc_MainFeederCanReceivedState = 4;       // 主线与支线任务可领取
    public const int ID_Sprite_Task_Npc_MainFeederCanCompletedState = 5;      // 主线与支线任务可提交
    public const int ID_Sprite_Task_Npc_DailyCanReceivedState = 6;            // 日常、悬赏、活动任务可领取
    public const int ID_Sprite_Task_Npc_DailyCanCompletedState = 7;           // 日常悬赏任务、活动任务可提交

    // 社交界面邮箱图标ID
    public const int ID_Sprite_Social_MailOpen = 8;                           // 邮箱开启
    /// <summary>
    /// The mail open and closed icons are 8 and 9, just below the chat icons that start at 10.
    /// </summary>
    public const int ID_Sprite_Social_MailClose = 9;                          // 邮箱关闭
    
    // 基础模型头像
    public const int ID_Sprite_Head_F = 19;                           // [F]
    /// <summary>
    /// Head sprites take 19 and 20, continuing the run from the chat icons.
    /// </summary>
    public const int ID_Sprite_Head_B = 20;                           // [B]

    // VIP图标
    public const int ID_Sprite_VIP_Pay = 21;                          // 充值VIP图标

    // 联盟技能
    public const int ID_Sprite_LeagueSkill_Attac = 101;               // 攻击增加图标
    /// <summary>
    /// The league-skill icons are 101 and 102, outside the 1..21 run used by the other sprites.
    /// </summary>
    public const int ID_Sprite_LeagueSkill_Defen = 102;               // 防御增加图标

		// 论坛URL
		public const string ForumWeb="http://203.0.113.1/luntan/index.php?username={0}&password={1}";

    /// <summary>
    /// Static but not readonly, so any code may assign a new Color and every later read sees it.
    /// Channels are 0..1 floats. 0.84705883 is 216/255 on all three channels, an even gray. The
    /// three-argument constructor leaves alpha at 1.
    /// </summary>
    public static Color LabNoChoose = new Color(0.84705883f, 0.84705883f, 0.84705883f);
    /// <summary>
    /// The channels are 238/255, 201/255 and 102/255 for red, green and blue, with alpha at 1.
    /// </summary>
    public static Color LabChoose = new Color(0.93333334f, 0.7882353f, 0.4f);
    
    /// <summary>
    /// Four key strings and one value string. PlatformValue is the only value among them and
    /// matches PlatformKey by name.
    /// </summary>
    public const string VerKey = "ver";
    public const string VersKey = "vers";
    public const string ChannelKey = "channel";
    public const string PlatformKey = "platform";
    public const string PlatformValue = "android";

    /// <summary>
    /// Same two-element shape as ID_Task_IntoCopy: ID string at index 0, text at index 1.
    /// </summary>
    public static readonly string[] ID_Buy_MouthCard = { "70507", "必须购买月卡后才可以使用" };             // "必须购买月卡后才可以使用"

    //时时彩
    public static readonly string[] ID_Lottery_RuleTitle = { "940511", "游戏规则" };                        // "游戏规则"
    /// <summary>
    /// The strings "10070", "730004", "730005" and "70339" in these pairs repeat the int values of
    /// ID_GiftPacks_IKnow, ID_Activity_CountDown, ID_Activity_CountDown1 and ID_Paycheck, in string
    /// form.
    /// </summary>
    public static readonly string[] ID_Lottery_RuleClose = { "10070", "知道了" };                           // "知道了"
    public static readonly string[] ID_Lottery_Title = { "940501", "时时彩" };                              // "时时彩"
    public static readonly string[] ID_Lottery_ActivityTimeTitle = { "940502", "活动时间：" };              // "活动时间："
    public static readonly string[] ID_Lottery_ActivityCountdownTitle = { "730004", "活动结束倒计时：" };   // "活动结束倒计时："
    public static readonly string[] ID_Lottery_ActivityCountdownFormat = { "730005", "{0}天{1}时{2}分{3}秒" };     // "{0}天{1}时{2}分{3}秒"
    public static readonly string[] ID_Lottery_HomeTitle = { "940504", "主页" };                            // "主页"
    public static readonly string[] ID_Lottery_Result = { "940505", "开奖结果" };                           // "开奖结果"
    public static readonly string[] ID_Lottery_TodayResult = { "940506", "今日已结" };                      // "今日已结"
    public static readonly string[] ID_Lottery_Di = { "940507", "第" };                                     // "第"
    public static readonly string[] ID_Lottery_Qi = { "940581", "期" };                                     // "期"
    public static readonly string[] ID_Lottery_Seal = { "940508", "距离封盘" };                            // "距离封盘"
    public static readonly string[] ID_Lottery_Reward = { "940509", "距离开奖" };                           // "距离开奖
    /// <summary>
    /// D2 pads an integer to at least two digits, so 5 and 7 give "05:07". The D format works only
    /// on integral types; a float or double argument throws FormatException.
    /// </summary>
    public static readonly string[] ID_Lottery_TimeFormat = { "940582", "{0:D2}:{1:D2}" };                  // "{0:D2}:{1:D2}"
    public static readonly string[] ID_Lottery_Refresh = { "940510", "刷新" };                              // "刷新"
    public static readonly string[] ID_Lottery_RuleButton = { "940583", "[u]游戏规则[/u]" };               // "[u]游戏规则[/u]"
    public static readonly string[] ID_Lottery_OrderTitle = { "940526", "注单号" };                         // "注单号"
    public static readonly string[] ID_Lottery_GoldTitle = { "940577", "下注元宝：" };                      // "下注元宝："
    public static readonly string[] ID_Lottery_WinGoldTitle = { "940584", "可赢元宝：" };                   // "可赢元宝："
    public static readonly string[] ID_Lottery_QiuNumber = { "940536", "第{0}球" };                         // "第{0}球"
    public static readonly string[] ID_Lottery_QiNumber = { "940585", "第{0}期" };                          // "第{0}期"
    /// <summary>
    /// Five comma-separated entries; Split(',') on index 1 yields 5 elements, numbered 0..4.
    /// </summary>
    public static readonly string[] ID_Lottery_QiuList = { "940537", "一,二,三,四,五" };                   // "一,二,三,四,五"
    /// <summary>
    /// The four single-ball options run 940541..940544 and the four sum options 940555..940558, in
    /// the same big, small, single, double order.
    /// </summary>
    public static readonly string[] ID_Lottery_Big = {"940541", "大"};                                      // "大"
    public static readonly string[] ID_Lottery_Small = {"940542", "小"};                                    // "小"
    public static readonly string[] ID_Lottery_Single = {"940543", "单"};                                   // "单"
    public static readonly string[] ID_Lottery_Double = {"940544", "双"};                                   // "双"
    public static readonly string[] ID_Lottery_Bigs = {"940555", "总和大"};                                 // "总和大"
    public static readonly string[] ID_Lottery_Smalls = {"940556", "总和小"};                               // "总和小"
    public static readonly string[] ID_Lottery_Singles = {"940557", "总和单"};                              // "总和单"
    public static readonly string[] ID_Lottery_Doubles = {"940558", "总和双"};                              // "总和双"
    public static readonly string[] ID_Lottery_NewOrderTitle = { "940522", "最新注单" };                    // "最新注单"
    public static readonly string[] ID_Lottery_QiNumberTitle = { "940523", "下注期数：" };                  // "下注期数："
    public static readonly string[] ID_Lottery_CountTitle = { "940524", "下注单数：" };                     // "下注单数："
    public static readonly string[] ID_Lottery_BetGoldTitle = { "940525", "合计元宝：" };                   // "合计元宝："
    public static readonly string[] ID_Lottery_CountOrderTitle = { "940538", "{0}单" };                     // "{0}单"
    public static readonly string[] ID_Lottery_RewardReceiveTitle = { "940571", "時時彩福利禮包" };        // "時時彩福利禮包"
    public static readonly string[] ID_Lottery_RewardReceiveTips = { "940572", "活動期間，每天可領取一份福利禮包！" };//"活動期間，每天可領取一份福利禮包！"    
    public static readonly string[] ID_Lottery_RewardReceiveGoPlay = { "940573", "去下注" };               // "去下注"
    public static readonly string[] ID_Lottery_RewardReceive = { "940574", "領取" };                       // "領取"
    public static readonly string[] ID_Lottery_HomeAll = { "940567", "总和" };                             // "总和"
    public static readonly string[] ID_Lottery_HomeGoldTitle = { "27028", "元宝" };                        // "元宝"
    public static readonly string[] ID_Lottery_HomePreset = { "940545", "预设元宝" };                      // "预设元宝"
    public static readonly string[] ID_Lottery_HomePay = { "70339", "充值" };                              // "充值"
    public static readonly string[] ID_Lottery_HomeReset = { "940546", "重置" };                           // "重置"
    public static readonly string[] ID_Lottery_HomeSure = { "940547", "确定" };                             // "确定"
    /// <summary>
    /// The text contains no placeholders, so it can be shown without string.Format.
    /// </summary>
    public static readonly string[] ID_Lottery_HomeResetTips = { "940539", "清除当前所有已填写的下注数据。" };//"清除当前所有已填写的下注数据。"  
    public static readonly string[] ID_Lottery_ConfirmTitle = { "940549", "请确认注单" };                  // "请确认注单"
    public static readonly string[] ID_Lottery_ConfirmCodeTitle = { "940550", "号码" };                     // "号码"
    public static readonly string[] ID_Lottery_ConfirmObbsTitle = { "940551", "赔率" };                    // "赔率"
    public static readonly string[] ID_Lottery_ConfirmGoldTitle = { "940552", "元宝数量" };                // "元宝数量"
    public static readonly string[] ID_Lottery_ConfirmOrderCount = { "940553", "注单数：{0}" };            // "注单数：{0}"
    public static readonly string[] ID_Lottery_ConfirmGoldCount = { "940554", "元宝总数：{0}" };            // "元宝总数：{0}"
    public static readonly string[] ID_Lottery_ConfirmSure = { "940540", "下注" };                          // "下注"
    public static readonly string[] ID_Lottery_YetConfirmSure = { "940586", "已下注" };                    // "已下注"
    public static readonly string[] ID_Lottery_ConfirmNotTips = { "940575", "请先下注！" };                // "请先下注！"
    /// <summary>
    /// Three placeholders in year, month, day order; for example, 2000, 1, 2 give 开奖时间：2000年1月2日.
    /// </summary>
    public static readonly string[] ID_Lottery_ResultBigTime = { "940527", "开奖时间：{0}年{1}月{2}日" };  // "开奖时间：{0}年{1}月{2}日"
    public static readonly string[] ID_Lottery_ResultTips = { "940568", "注：只保留当天开奖信息" };         //"注：只保留当天开奖信息"
    public static readonly string[] ID_Lottery_ResultPeriods = { "940564", "期数" };                       // "期数"
    public static readonly string[] ID_Lottery_ResultOpenAwardTime = { "940565", "开奖时间" };             // "开奖时间"
    public static readonly string[] ID_Lottery_ResultOpenNumber = { "940566", "开出号码" };                // "开出号码"
    public static readonly string[] ID_Lottery_ResultCount = { "940528", "总和" };                         // "总和"
    public static readonly string[] ID_Lottery_ResultBigSamll = {"940529", "大小"};                         // "大小"
    public static readonly string[] ID_Lottery_ResultSingleDouble = {"940530", "单双"};                     // "单双"
    public static readonly string[] ID_Lottery_ResultPlayWayTitle = { "940576", "玩法" };                   // "玩法"
    public static readonly string[] ID_Lottery_ResultGoldTitle = { "940577", "下注金额" };                 // "下注金额"
    public static readonly string[] ID_Lottery_ResultTodayTitle = { "940578", "结果" };                    // "结果"
    public static readonly string[] ID_Lottery_ResultTodayAward = { "940579", "盈利：" };                   // "盈利："
    public static readonly string[] ID_Lottery_GoldLess = { "940531", "你的元宝不足，请前往商城充值！" }; // "你的元宝不足，请前往商城充值！"
    /// <summary>
    /// Two amounts, minimum first and maximum second.
    /// </summary>
    public static readonly string[] ID_Lottery_GoldLimit = { "940532", "每单下注金额最少{0}元宝，最多{1}元宝" };   // "每单下注金额最少{0}元宝，最多{1}元宝"
    public static readonly string[] ID_Lottery_YetBet = { "940533", "当期已下注！" };                      // "当期已下注！"
    public static readonly string[] ID_Lottery_GoldMinLimitTips = { "940534", "当期预设金额过低，系统已为你自动设置为限制的最小金额" }; // "当期预设金额过低，系统已为你自动设置为限制的最小金额"
    public static readonly string[] ID_Lottery_GoldMaxLimitTips = { "940535", "当期预设金额过高，系统已为你自动设置为限制的最高金额" }; // "当期预设金额过高，系统已为你自动设置为限制的最高金额"
    public static readonly string[] ID_Lottery_YetSealBet = { "940559", "已封盘，请下一期在下注！" };     // "已封盘，请下一期在下注！"
    public static readonly string[] ID_Lottery_ForbidTime = { "940560", "当前时间段禁止下注" };            // "当前时间段禁止下注"
    public static readonly string[] ID_Lottery_NotBetTips = { "940575", "您还未下注！" };                  // "您还未下注！"    


    //CDKey礼包领取界面
    public static readonly string[] ID_Activity_InputFirstPay = { "550504", "您的区域不支持购买" };                    // "您的区域不支持购买"    

    public static readonly string[] ID_SevenDaysTarget_Title = { "952201", "七日目标" };                                // "七日目标"
    /// <summary>
    /// Seven comma-separated day labels, so Split(',') gives indexes 0..6 for days one to seven.
    /// </summary>
    public static readonly string[] ID_SevenDaysTarget_DaysDes = { "952202", "第一天,第二天,第三天,第四天,第五天,第六天,第七天" }; // "第一天,第二天,第三天,第四天,第五天,第六天,第七天"
    public static readonly string[] ID_SevenDaysTarget_TimeContent = { "952203", "活动剩余时间：{0}天{1}小时{2}分钟{3}秒" }; // "活动剩余时间：{0}天{1}小时{2}分钟{3}秒"
    /// <summary>
    /// Fifteen comma-separated tab labels, indexes 0..14 after Split(',').
    /// </summary>
    public static readonly string[] ID_SevenDaysTarget_TabTitle = { "952204", "限时抢购,强化,洗练,重铸,升星,宝石,炼狱,勋章,翅膀,竞技场,装备,副本,活动,杀怪,Boss" }; // "限时抢购,强化,洗练,重铸,升星,宝石,炼狱,勋章,翅膀,竞技场,装备,副本,活动,杀怪,Boss"
    public static readonly string[] ID_SevenDaysTarget_ShopTitle = { "952205", "超值限时礼包 仅限新服购买" };              // "超值限时礼包 仅限新服购买"
    /// <summary>
    /// The text at index 1 carries a color tag closed by [-], as does the next entry.
    /// </summary>
    public static readonly string[] ID_SevenDaysTarget_YetEnd = { "952206", "[ff0000]已结束[-]" };                         // "[ff0000]已结束[-]"
    public static readonly string[] ID_SevenDaysTarget_YetBuy = { "952207", "[00ff00]已购买[-]" };                         // "[00ff00]已购买[-]"
    public static readonly string[] ID_SevenDaysTarget_BuyNumber = { "952208", "购买数：{0}" };                             // "购买数：{0}"
    /// <summary>
    /// The first value is unpadded and the next two use D2. For example, 12, 3, 9 give
    /// 倒计时：12:03:09, and an hour value of 100 still prints in full.
    /// </summary>
    public static readonly string[] ID_SevenDaysTarget_ShopTime = { "952253", "倒计时：{0}:{1:D2}:{2:D2}" };               // "倒计时：{0}:{1:D2}:{2:D2}"
    public static readonly string[] ID_SevenDaysTarget_BuyLimit = { "952254", "购  买：{0}" };                              // "购  买：{0}"    
    /// <summary>
    /// The level, separator and VIP pieces are separate entries. Joining "Lv{0}", ",", "Vip{0}"
    /// formatted with 30 and 2 gives "Lv30,Vip2".
    /// </summary>
    public static readonly string[] ID_SevenDaysTarget_BuyLimitLevel = { "952255", "Lv{0}" };                               // "Lv{0}"      
    public static readonly string[] ID_SevenDaysTarget_BuyLimitSymbol = { "952256", "," };                                  // ","   
    public static readonly string[] ID_SevenDaysTarget_BuyLimitVip = { "952257", "Vip{0}" };                                // "Vip{0}"  
    public static readonly string[] ID_SevenDaysTarget_BuyTimeEnd = { "952258", "该商品活动时间已结束" };                   // "该商品活动时间已结束"
    public static readonly string[] ID_SevenDaysTarget_BuySurplusLess = { "952259", "该商品已购买" };                       // "该商品已购买"
    public static readonly string[] ID_SevenDaysTarget_BuyLevelLimitTips = { "952260", "等级不足，无法购买" };              // "等级不足，无法购买"
    public static readonly string[] ID_SevenDaysTarget_BuyVipLimitTips = { "70409", "Vip等级不足，无法购买" };               // "Vip等级不足，无法购买"    
    public static readonly string[] ID_SevenDaysTarget_BuyGoldLimitTips = { "952261", "元宝不足，无法购买" };               // "元宝不足，无法购买"    
    public static readonly string[] ID_SevenDaysTarget_CompleteActive = { "952262", "完成度：{0}/{1}" };                    // "完成度：{0}/{1}"    
    /// <summary>
    /// The four icon names are separated by ';' rather than ',', so Split(',') on this entry would
    /// return one element holding the whole string.
    /// </summary>
    public static readonly string[] ID_SevenDaysTarget_ActiveIcon = { "952263", "Goods_70000004;Goods_70000005;Goods_70000003;Goods_70000006" }; // "Goods_70000004;Goods_70000005;Goods_70000003;Goods_70000006"
    public static readonly string[] ID_SevenDaysTarget_UnlockTips = { "952272", "当前未解锁" };                            // "当前未解锁"
    public static readonly string[] ID_SevenDaysTarget_ActiveTitleTips = { "952240", "完成一条加1" };                      // "完成一条加1"

    /// <summary>
    /// The titles are consecutive, 952750 and 952751, and the matching reward formats are 952752
    /// and 952753, each taking one number.
    /// </summary>
    public static readonly string[] ID_Purgatory_Extend_Title1 = { "952750", "完成波数奖励" };         // "完成波数奖励"
    public static readonly string[] ID_Purgatory_Extend_Title2 = { "952751", "通关时间奖励" };         // "通关时间奖励"
    public static readonly string[] ID_Purgatory_Extend_Reward1 = { "952752", "击杀{0}波" };           // "击杀{0}波"
    public static readonly string[] ID_Purgatory_Extend_Reward2 = { "952753", "{0}分钟通关" };          // "{0}分钟通关"

    public static readonly string[] ID_Dreamland_Extend_Title1 = { "920710", "迷幻之地" };                          // "迷幻之地"
    public static readonly string[] ID_Dreamland_Extend_Title2 = { "920711", "BOSS圣境" };                          // "BOSS圣境"
    public static readonly string[] ID_Dreamland_Extend_BOSSName = { "920712", "[e8db0f]BOSS名称[-]" };            // "[e8db0f]BOSS名称[-]"
    public static readonly string[] ID_Dreamland_Extend_BOSSState = { "920713", "[e8db0f]刷新状态[-]" };        // "[e8db0f]刷新状态[-]"
    /// <summary>
    /// Two counts, refreshed first and total second.
    /// </summary>
    public static readonly string[] ID_Dreamland_Extend_BOSSYetRefresh = { "920714", "BOSS已刷新({0}/{1})" };       // "BOSS已刷新({0}/{1})
    public static readonly string[] ID_Dreamland_Extend_BOSSNotRefresh = { "920715", "BOSS未刷新" };                // "BOSS未刷新"
    public static readonly string[] ID_Dreamland_Extend_BOSSNameLevel = { "920716", "{0}({1}级)" };                // "{0}({1}级)
    /// <summary>
    /// All three fields use D2, so 1, 5, 9 give "01:05:09". D2 is a minimum width, so 100 still
    /// prints as "100".
    /// </summary>
    public static readonly string[] ID_Dreamland_Extend_RefreshTime = { "920717", "{0:D2}:{1:D2}:{2:D2}" };        // "{0:D2}:{1:D2}:{2:D2}
    public static readonly string[] ID_Dreamland_Extend_YetRefresh = { "920718", "已刷新" };                        // "已刷新"

    /// <summary>
    /// The four ticket counters run 920820 through 920823, and each takes one count in {0}.
    /// </summary>
    public static readonly string[] ID_Copy_Ticket_Numver = { "920820", "副本凭证：{0}" };                         // "副本凭证：{0}"
    public static readonly string[] ID_Dreamland_Ticket_Numver = { "920821", "幻境凭证：{0}" };                     // "幻境凭证：{0}
    public static readonly string[] ID_Arena_Ticket_Numver = { "920822", "剩余竞技凭证：{0}" };                    // "剩余竞技凭证：{0}
    public static readonly string[] ID_EndlessPurgatory_Ticket_Numver = { "920823", "剩余炼狱凭证：{0}" };          // "剩余炼狱凭证：{0}

    /// <summary>
    /// Wraps {0} in a color tag closed by [-]; for example, hi gives "[b845e3]hi[-]". It is static
    /// readonly rather than const, so it is read at run time.
    /// </summary>
    public static readonly string Chat_WorldChannelColor = "[b845e3]{0}[-]";

    /// <summary>
    /// Mutable host string. SoldeVikPayWeb on the next line copies it once when the type is
    /// initialized.
    /// </summary>
    public static string IP = "203.0.113.2";
    /// <summary>
    /// Built by concatenation during static initialization, which runs initializers in source
    /// order, so IP above is already set. If IP later gets a new value, this string keeps the old
    /// host. Placed above IP, it would see IP as null, which concatenation treats as empty, leaving
    /// no host in the result.
    /// </summary>
    public static string SoldeVikPayWeb = "http://"+IP+"/sdk/pay/Soldevik/googlePlay/pay.php";
    /// <summary>
    /// These three take the host through {0} when formatted, so each call can pass whichever host
    /// is current, unlike SoldeVikPayWeb.
    /// </summary>
    public static string ClientVersionCheckWeb = "http://{0}/banben/version/index.php";
    public static string ResourceVersionCheckWeb = "http://{0}/banben/resource/index.php";
    public static string IPCheckWeb = "http://{0}/banben/login_version/index.php";
    /// <summary>
    /// Versions are kept as strings, so any numeric comparison needs parsing first. Ordinal string
    /// order puts "10" before "9".
    /// </summary>
    public static string ClientVersion = "1.0.0";
    public static string ResourceVersion = "1";
    /// <summary>
    /// A digit string kept as text rather than an int.
    /// </summary>
    public static string IssueName = "822001";
    public static bool ShowName = true;
    /// <summary>
    /// Both resolution pairs have a 16:9 ratio: 1920x1080 for the maximum and 1280x720 for the
    /// minimum. All are mutable static ints.
    /// </summary>
    public static int MAX_RENDERING_X = 1920;
    public static int MAX_RENDERING_Y = 1080;
    /// <summary>
    /// The frame limits are 30 at minimum and 60 at maximum.
    /// </summary>
    public static int MIN_RENDERING_FRAME = 30;
    public static int MIN_RENDERING_X = 1280;
    public static int MIN_RENDERING_Y = 720;
    public static int MAX_RENDERING_FRAME = 60;
    /// <summary>
    /// Three ascending levels, 15 &lt; 40 &lt; 50. Only the lowest is below MIN_RENDERING_FRAME;
    /// the other two fall between 30 and 60.
    /// </summary>
    public static int STANDFPS_LOW = 15;
    public static int STANDFPS_MID = 40;
    public static int STANDFPS_HEIGHT = 50;
}
