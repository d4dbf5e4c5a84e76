/*
 * Shared enums for activities: a numeric id per activity kind, on/off state, tab, panel, style and
 * daily-sprite codes, plus a default marker for social updates. It also declares JSON exporter
 * delegates, an interface that lets one JSON node act as both a list and an ordered dictionary
 * with typed getters and setters, and a Condition enum. System.Collections and
 * System.Collections.Specialized supply the IList and IOrderedDictionary interfaces that
 * IJsonWrapper inherits.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

/// <summary>
/// Values are explicit, so moving members does not renumber them; every integer from 0 to 51
/// appears exactly once. DiscountMall 42, IntegralScore 41 and LuckyTurntable 40 are declared out
/// of numeric order, and Enum.GetValues lists them by value, not by declaration.
/// </summary>
public enum Activity_Type
{
     None 													= 0,
     NewServiceLogin										= 1,	// 新服登陆
	 UpgradeLevel											= 2,	// 升级副本
	 HeavenChest											= 3,	// 天降宝箱
	 Online						 							= 4,	// 在线奖励
	 Fighting	   				 							= 5,	// 战力奖励
	 Wing		   											= 6,	// 翅膀奖励
	 CDKey													= 7,	// 礼品码
	 Feast		 											= 8,	// 沙城会武
	 Fam													= 9,	// 惩罚恶魔
     MonsterSiege                                           = 10,   // 魔龙来袭
	 LoginGift												= 11,	// 登陆礼包
	 LevelGift												= 12,	// 等级礼包
	 Turntable												= 13,	// 幸运转盘
	 SinglePaycheck											= 14,	// 单笔充值
	 TotalPaycheck									 		= 15,	// 累计充值
	 TotalExpend									 		= 16,	// 累计消费
	 Title													= 17,	// 开服头衔
	 MonthCard												= 18,	// 月卡
	 SeasonCard												= 19,	// 季卡
	 YearCard												= 20,	// 年卡
	 Dreamland												= 21,	// 幻魔秘境
	 KungFu													= 22,	// 功夫之王
	 DailyPaycheck											= 23,	// 每日充值
	 DailyExpend											= 24,	// 每日消费
	 TurntableRanking										= 25,	// 转盘排行
	 TurntableCount											= 26,	// 转盘次数
	 SandCityWar											= 27,	// 沙巴克王城战
	 Exchange				 								= 28,	// 兑换活动
	 ExorciseDemons											= 29,	// 惩魔活动
	 BraveTrials											= 30,	// 勇士试炼
	 LevelRanking											= 31,	// 等级排行
	 FightingRanking										= 32,	// 战力排行
	 FactionRanking											= 33,	// 行会排行
	 WingRanking											= 34,	// 翅膀排行
	 VipDiscount											= 35,	// vip折扣
	 GrowthFund 											= 36,   // 成长基金
     OneBuy                                                 = 37,   // 今日疯抢
	 HighAward 												= 38,   // 渠道高返
	 FamTreasure											= 39,	// 惩魔夺宝
	 DiscountMall			 								= 42,	// 限时商店
	 IntegralScore 											= 41,	// 积分兑换
	 LuckyTurntable											= 40,	// 幸运转盘
	 LuckyTurntableCount 									= 43,	// 转盘次数
	 LuckyTurntableRanking									= 44,	// 转盘排行
	 DailyTotalPaycheck										= 45,	// 每日累充
	 CDKeyPay												= 46,	// cdk充值
	 RechargeRanking 										= 47,	// 充值排行
	 TreasureHunt											= 48,	// 大富翁
	 Lottery												= 49,	// 每日疯狂
	 SevenDaysTarget										= 50,	// 七天目标
     EveryDayBag                                            = 51,   // 每日之袋
}

/// <summary>
/// No member is 0, so default(ActivityState_Type) and any unset field hold 0, which is neither Open
/// nor Close.
/// </summary>
public enum ActivityState_Type
{
	Open 		= 1,	// 开起
	Close 		= 2,	// 关闭
}

public enum ActivityTab_Type
{
     None                                                   = 0,
     RewardActivity                                         = 1,    // 奖励活动
     LimitTimeActivity                                      = 2,    // 限时抢购
     DailyActivity                                          = 3,    // 每日活动
     RebateActivity                                         = 4,    // 限时特惠
     RankingActivity                                        = 5,    // 排行活动
}

/// <summary>
/// Only None is numbered; the rest count up from 1 in declaration order, RewardUsual 1 to
/// EveryDayBag 13, so inserting a member renumbers everything after it.
/// </summary>
public enum ActivityPanel_Type
{
    None    = 0,
    RewardUsual,                        // 奖励活动通用界面
    DailyUsual,                         // 日常活动通用界面
    CDKey,                              // CDKey界面
    Turntable,                          // 转盘
    HeavenChest,                        // 天降宝箱
    DailyNormal,                        // 日常活动
    PointCard,                          // 今日疯抢
    Exchange,                           // 兑换界面
    Ranking,                            // 排行界面
    VipDiscount,                        // VIP折扣
    GrowthFund,                         // 成长基金
    NewServiceLogin,                    // 新服登陆
    EveryDayBag,                        //每日之袋
}

public enum ActivityStyle_Type
{
     None                                                   = 0,
     Style1                                                 = 1,
     Style2                                                 = 2,
     Style3                                                 = 3,
     Style4                                                 = 4,
     Style5                                                 = 5,
     Style6                                                 = 6,
}

/// <summary>
/// Starts at 0 and does not line up with Activity_Type, where Feast is 8 and MonsterSiege 10, so
/// casting between the two enums does not map like-named members.
/// </summary>
public enum DailyActivitySprite
{
    Feast                                                   = 0,
    MonsterSiege                                            = 1,
    Fam                                                     = 2,
    KungFu                                                  = 3,
    SandCityWar                                             = 4,
    ExorciseDemons                                          = 5,
    BraveTrials                                             = 6,
    FamTreasure                                             = 7,
};

public enum Default_Type
{
    Social_Friend_Update_Default                            = -1,   // 社交关系默认
};

/// <summary>
/// The non-generic exporter receives the value as object; the generic form below takes it already
/// typed.
/// </summary>
internal delegate void ExporterFunc(object obj, JsonWriter writer);
public delegate void ExporterFunc<T>(T obj, JsonWriter writer);

/// <summary>
/// Inheriting both the list and the ordered-dictionary interfaces lets a single node be indexed by
/// position and by key.
/// </summary>
public interface IJsonWrapper : IList, ICollection, IEnumerable, IOrderedDictionary, IDictionary
{
	bool IsArray { get; }
	bool IsBoolean { get; }
	bool IsDouble { get; }
	bool IsInt { get; }
	bool IsLong { get; }
	bool IsObject { get; }
	bool IsString { get; }

	bool GetBoolean();
	double GetDouble();
	int GetInt();
	JsonType GetJsonType();
	long GetLong();
	string GetString();

	void SetBoolean(bool val);
	void SetDouble(double val);
	void SetInt(int val);
	void SetJsonType(JsonType type);
	void SetLong(long val);
	void SetString(string val);

	string ToJson();
	void ToJson(JsonWriter writer);
}

internal enum Condition
{
	/// <summary>
	/// No explicit values, so InArray is 0 and Value is 4.
	/// </summary>
	InArray,
	InObject,
	NotAProperty,
	Property,
	Value
}
