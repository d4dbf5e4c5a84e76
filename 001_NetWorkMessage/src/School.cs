using LuaInterface;
using UnityEngine;

public enum MapLifecycle_Type
{
    None = 0,
    Loading = 1,
    Normal = 2,
    /// <summary>
    /// 副本普通
    /// </summary>
    NoramlUnLoading = 3,
    /// <summary>
    /// 组队
    /// </summary>
    TeamUnLoading = 4,
}
public enum NpcServices_Type
{
    /// <summary>
    /// 默认值
    /// </summary>
    NONE = 0,
    /// <summary>
    /// 传送
    /// </summary>
    Npc_Transfer = 1,
    /// <summary>
    /// 配饰
    /// </summary>
    Npc_Accessories = 2,
    /// <summary>
    /// 采集材料
    /// </summary>
    Npc_Gather = 3,
    /// <summary>
    /// 副本进入
    /// </summary>
    Npc_JoinCopy = 4,
    /// <summary>
    /// 强化
    /// </summary>
    Npc_Intensify = 5,
    /// <summary>
    /// 仓库
    /// </summary>
    Npc_Warehouse = 6,
    /// <summary>
    /// 合成
    /// </summary>
    Npc_Compound = 7,
    /// <summary>
    /// 镶嵌
    /// </summary>
    Npc_Inlay = 8,
    /// <summary>
    /// 武器
    /// </summary>
    Npc_Weapon = 9,
    /// <summary>
    /// 装备
    /// </summary>
    Npc_Equip = 10,
    /// <summary>
    /// 百货商店
    /// </summary>
    Npc_Groceries = 11,
    /// <summary>
    /// 药品商店
    /// </summary>
    Npc_Drug = 12,
    /// <summary>
    /// 书币商店
    /// </summary>
    Npc_Book = 13,
    /// <summary>
    /// 斩妖除魔
    /// </summary>
    Npc_Slayer = 14,
    /// <summary>
    /// 奇门遁甲
    /// </summary>
    Npc_Escort = 15,
    /// <summary>
    /// 恶魔迷宫
    /// </summary>
    Npc_TowerCopy = 16,
    /// <summary>
    /// 双两面
    /// </summary>
    Npc_Snatch = 17,
    /// <summary>
    /// 礼物商店
    /// </summary>
    Npc_Prize = 18,
    /// <summary>
    /// 商会管理员
    /// </summary>
    Npc_ImperialManager = 19,
    /// <summary>
    /// 商会商人
    /// </summary>
    Npc_ImperialShoper = 20,
    /// <summary>
    /// 合成 系统
    /// </summary>
    Npc_UC = 21,

    /// <summary>
    /// 洗炼
    /// </summary>
    Npc_Baptize = 22,

    /// <summary>
    /// 排行榜
    /// </summary>
    Npc_RankingList = 23,
    /// <summary>
    /// 拍卖
    /// </summary>
    Npc_Auction = 24,
    /// <summary>
    /// 召唤
    /// </summary>
    Npc_Summon = 25,
    /// <summary>
    /// 委托
    /// </summary>
    Npc_OfferTask = 26,
    /// <summary>
    /// Plain talk; an NPC whose only service this is and who has no task talks at once.
    /// </summary>
    Npc_Talk = 27,

    /// <summary>
    /// Count sentinel, not a service; new services go above it so it stays equal to the number of
    /// real entries.
    /// </summary>
    Length,

}
public enum Turntable_Type
{
    None = 0,
    Free = 1,
    Once = 2,
    TenTime = 3,
}
public enum NoticeState_Type
{
    Normal = 0,
    HOT = 1,//火热
    NEW = 2,//最新
}
public enum LanguageType
{
    Chinese = 0,//中文
    Korean = 1,//韩文
    English = 2,//英文
    Japanese = 3,//日文
}
public enum LoginBroadcast
{
    /// <summary>
    /// Implicit values from 0 follow declaration order, so inserting a member renumbers every later
    /// one.
    /// </summary>
    Login_Success,//登录 成功
    Login_Tourist,//游客登录
    RecentServer_Init,//最近服务器初始化
    RecentServer_Login,//最近服务器登录
    ChoiceServer_Init,//服务器选择 初始化
    ChoiceServer_Area, //最近服务器界面 区改变
    ChoiceServer_Server,//最近服务器界面 服务器改变

    Choie_Init,//角色选择界面初始化
    Choie_RoleClick,//角色 点击
    Choie_DeleteSuccess,//角色删除转换服务器成功
    Choie_Hide,//角色选择界面 隐藏

    Create_Init,//角色创建 界面初始化
    Create_Career,//职业改变
    Create_Hide,//角色创建界面隐藏
}
public enum TabType
{
    MyTeam = 0,
    NearTeam = 1,
    NearPlayers = 2,
    TeamRequest = 3,
    MyFriends = 4,
}
/// <summary>
/// 商基本的款式
/// </summary>
public enum LabelStyle
{
    TopTabSelect = 0,
    TopTabUnSelect = 1,
    LeftTabSelect = 2,
    LeftTabUnSelect = 3,
}

/// <summary>
/// 综合定时器类型
/// </summary>
public enum TimeEventType
{
    /// <summary>
    /// The default Time timer scales with Time.timeScale; UI timers use IngoreTimeScale so they
    /// keep running when play is paused.
    /// </summary>
    Time = 0,//默认类型,不受时间缩放影响版本
    IngoreTimeScale = 1,//忽略时间缩放-UI
    RealServerTime = 2
}
public enum ResType
{
    common = 1,
    perfect = 2,
}
/// <summary>
/// 结果类型
/// </summary>
public enum Result_Type
{
    Success = 0,//成功
    Fail = 1,//失败
    /// <summary>
    /// The count is used up; the team tower handles it as Fail.
    /// </summary>
    FullCount = 2,
}
public enum SocialSystem_Type
{
    None = 0,
    Chat = 1,
    Friend= 2,
}
public enum PanelShowStyle
{
    Nomal = 0,//默认
    CenterScaleBigNomal=1,//中间放大的Nomal
    UpToSlide = 2,//从上往下滑
    DownToSlide = 3,//从下往上滑
    LeftToSlide = 4,//从左往右滑
    RightToSlide = 5,//从右往左滑
}
public enum PackageLeftMenu 
{
    Menu_Character = 0,//角色界面
    Menu_Chat = 1,//聊天界面
    Menu_Auction = 2,//拍卖界面
    Menu_WHouse = 3,//仓库界面
    Menu_Recost = 4,//回购界面
    Menu_TurnItemIn = 5,//上交物品界面
}
public enum AbsorbBloodType
{
    NONE = 0,

    NormalAtt = 1,

    /// <summary>
    /// 怪物吸血
    /// </summary>
    MonsterStoreBlood = 2,

    /// <summary>
    /// 人物吸血（仙、罗）
    /// </summary>
    OwnStoreBlood = 3,

}

//------------------------------------------------------------------------
public enum Social_Type
{
    None =0,
    Friend = 1,
    Mail = 2,
}
public enum Mail_Operation_Type
{
    Read = 1,
    Delete = 2,
}
public enum Mail_State_Type
{
    /// <summary>
    /// Unread is 0, so a default-initialized mail state reads as unread.
    /// </summary>
    Unread = 0,
    Read = 1,//已读
}
public enum Online_State_Type
{
    Online = 1,
    /// <summary>
    /// Online is 1 and Offline is 0, so the stored value also works as a boolean.
    /// </summary>
    Offline = 0
}
public enum TaskBroadcast
{
    /// <summary>
    /// Implicit sequential values; add new members only at the end so stored or sent numbers stay
    /// valid.
    /// </summary>
    Show, Hide, TaskListChange, TargetNumberChange, NpcOnClick, AllowGetOrComplete, MainReceivePhoney,
    TaskItemOnClick, NpcTaskItemOnClick,
    /// <summary>
    /// 关闭上交物品
    /// </summary>
    CloseTurnItemIn,
    /// <summary>
    /// 上交物品打开包裹
    /// </summary>
    TurnItemInOpenBag,
    /// <summary>
    /// 上交物品选择
    /// </summary>
    TurnItemInSelect,
    /// <summary>
    /// 刷新飞鞋任务
    /// </summary>
    JumpTaskRefresh,
    /// <summary>
    /// 飞鞋任务
    /// </summary>
    JumpTaskItemOnClick,
    /// <summary>
    /// 日常任务、主线任务切换
    /// </summary>
    TaskTypeButton,

    /// <summary>
    /// 委托界面
    /// </summary>
    [RendererBind(Type = BindingType.String)]
    Offer_Show,
    /// <summary>
    /// String binding lets the panel bind these members by name.
    /// </summary>
    [RendererBind(Type = BindingType.String)]
    Offer_Refresh,
    [RendererBind(Type = BindingType.String)]
    Offer_Spend,
    [RendererBind(Type = BindingType.String)]
    Offer_Receive,
    [RendererBind(Type = BindingType.String)]
    Offer_TaskNumber
}
/******************** Task begin Define ********************/

public enum TaskTargetState
{
    TargetNotStart = 0, TargetGoing = 1, TargetComplete = 2
}
public enum TaskPathType
{
    //玩家寻路到NPC接收
    Receive = 0,
    //玩家寻路到NPC完成
    Complete = 1,
    //玩家寻路到目标
    Target = 2
}
public enum LuckyTurntable_Type
{
    /// <summary>
    /// 幸运转盘
    /// </summary>
    Lucky =0,
    /// <summary>
    /// 宝箱库
    /// </summary>
    Depot = 1,
    /// <summary>
    /// 转动计数奖励
    /// </summary>
    CountReward = 2,
    /// <summary>
    /// 排名奖励
    /// </summary>
    RankingReward = 3,
}
//------------------------------------------------------------------------
public enum Item_Stone_Type
{
    NONE = 0,
    Item_Stone_Type_HP = 1,
    Item_Stone_Type_Atk = 2,
    Item_Stone_Type_Magic_Atk = 3,
    Item_Stone_Type_Dow_Atk = 4,
    Item_Stone_Type_Def = 5,
    Item_Stone_Type_Magic_Def = 6,
    Item_Stone_Type_Hit = 7,
    Item_Stone_Type_Miss = 8,
    Item_Stone_Type_Crit = 9,
    Item_Stone_Type_Crit_Dodge = 10,
    Item_Stone_Type_Exp = 11,
    /// <summary>
    /// Count sentinel equal to the highest stone value plus one, so arrays indexed by stone type
    /// need Length slots.
    /// </summary>
    Length = 12
}
//------------------------------------------------------------------------
public enum NpcShop_Type
{
    Shop_Buy = 1,
    Shop_Resolve = 2,
    Shop_Sell = 3,
    Compound = 4,
}
//------------------------------------------------------------------------
/// <summary>
/// NPC判定状态
/// </summary>
public enum OBJECT_TYPE
{
    NTYPE_PLAYER = 1,
    NTYPE_MONSTER = 2,
    NTYPE_NPC = 3,
    NTYPE_PET = 4,
}
//------------------------------------------------------------------------
public enum SkillType
{
    Actively = 0,
    Passivity = 1,
    Set = 2,
    /// <summary>
    /// The learned active skills, the same tab as Actively.
    /// </summary>
    Learned = Actively,
}

//------------------------------------------------------------------------
public enum SignInState_Type
{
    NotCanSignIn = 0,//不可签到
    CanSignIn = 1,//可以签到
    YetSignIn = 2,//已经签到
}

//------------------------------------------------------------------------
public enum RankingList_Type
{
    Fighting = 1,//角色战力排行
    FightingW = 2,//战士战力排行
    FightingM = 3,//法师战力排行
    FightingT = 4,//道士战力排行
    Faction = 5,//帮会排行
    Wing = 6,//翅膀排行
    Level = 7,//角色等级排行
    LevelW = 8,//战士等级排行
    LevelM = 9,//法师等级排行
    LevelT = 10,// 道士等级排行
    Money = 11,//财富排行
    Purgatory= 12//阴司排行
}
public enum RankingTop_Type
{
    All = 0,//全部
    Warrior=1,//战士
    Master=2,//法师
    Taoist=3,//道士
}
public enum RankingListBroadcast
{
    Show,
    Hide,
    RankingListOption,
    ItemButtonClick,
    NameButtonClick,
    NameButtonClickM,
    NameButtonClickP,
    NameButtonClickW,
    TopListOption,
}
//------------------------------------------------------------------------
public enum MallType
{
    None = 0,//默认
    Day = 1,//仙生
    Gold=2,//黄金
    /// <summary>
    /// Values are not in declaration order: Point is 3, Drug 4, Gems 5, so switch on the number,
    /// not on position.
    /// </summary>
    Drug=4,
    Gems = 5,
    Point = 3,//积分
    Jade=6,//灵玉
}
public enum MAPBLOCK
{
    /// <summary>
    /// Map cells hold character codes: WALK is 0x30 and UNWALK follows implicitly as 0x31.
    /// </summary>
    WALK = 0x30, //普通地图  可以行走
    UNWALK, //阻挡
}
public enum QuickIndex_Type
{
    /// <summary>
    /// Quick slots start at 5, so QuickIndex2 is 6; subtract 5 to get a zero-based slot.
    /// </summary>
    QuickIndex1 = 5,
    QuickIndex2,
}

public enum FloatWindowType
{
    DailyActivity,
}

//------------------------------------------------------------------------
public enum DropItem_Type
{
    NONE = 0,
    Popularity_Card = 1,
    Task_Item = 2,
    Item_Money = 3,
    Item_General = 4,
    Item_Cloth = 5,
    Item_Weapon = 6,
    Item_Necklace = 7,
    Item_Ring = 8,
    Item_HaQian = 9,
    Item_DrugTeam_001 = 10,
    Item_DrugTeam_002 = 11,
    Item_DrugTeam_003 = 12,
    Item_DrugTeam_004 = 13,
    Item_DrugTeam_005 = 14,
    Item_BagTeam_001 = 15,
    Item_BagTeam_002 = 16,
    Item_BagTeam_003 = 17,
    Item_BagTeam_004 = 18,
    Item_BagTeam_005 = 19,
    Item_Defaut = 20,
    /// <summary>
    /// Count sentinel; it must stay one above Item_Defaut (20 + 1 = 21) when drop types are added.
    /// </summary>
    Length = 21
}
//------------------------------------------------------------------------
//------------------------------------------------------------------------
/// <summary>
/// 物品类型
/// </summary>
public enum ITEM_TYPE  //物品的类型 
{
    //0为无效值。都是不能使用    --非装备，图2
    NONE = 0,

    NORMAL_ITEM = 1,

    //可以镶宝石的头发位置
    GEM_ITEM = 2,

    // 绿、蓝、紫、金，两条白***图1，V图5
    EQUIP_ITEM = 3,
    //药品，3条浅绿***     //图1，V没有    
    EXPEND_ITEM = 4,

    DRUG_ITEM = 5,

    TASK_ITEM = 6,
    //仓库角落的那个东西                 图3
    CHEST_ITEM = 7,
    //一个银币   图4                        
    COIN_ITEM = 8,

    HONOR_ITEM = 9,

    VALUE_ITEM = 10,

    SUMMON_ITEM = 11,

    ALL_ITEM = 12,

    /// <summary>
    /// ALL_ITEM (12) is a filter value, not a real item kind.
    /// </summary>
    Fashion_Item = 14,
    /// <summary>
    /// Skill items; money and valuables are the coin and value items by other names.
    /// </summary>
    SKIL_ITEM = 13,
    MONEY_ITEM = COIN_ITEM,
    VALUABLES_ITEM = VALUE_ITEM,
}
//------------------------------------------------------------------------
public enum SettingBtnType
{
    BaseSetting = 1,
    AutoDrink = 2,
    PushSetting = 3,
    HangUp = 4,
    ChangeRole = 5,
    ChangeServer = 6,
    ExitGame = 7,
    GameNotive = 8,
}
//------------------------------------------------------------------------
public enum SettingBroadcast
{
    /// <summary>
    /// Values are positional; inserting in the middle shifts SellDecom and everything after it.
    /// </summary>
    Show, Hide, BtnType_Click, Refresh_MedicineList, Update_Music, Medicine_Select, Init,
    TopBtn_Ref,
    InitAD,
    Set_Medicine,
    ChangeQuickKey,
    Close_Medicine,
    /// <summary>
    /// 装备分解
    /// </summary>
    SellDecom,
}
//------------------------------------------------------------------------
public enum SettingTogType
{
    Low = 1,
    Mid = 2,
    /// <summary>
    /// Value 3 is skipped; Low, Mid and High are 1, 2 and 4, so they can also be combined as bit
    /// flags.
    /// </summary>
    High = 4,
    Open = 5,
    Close = 6
}
//------------------------------------------------------------------------
public enum ShoesUse_Type
{
    /// <summary>
    /// None is no pending use. 6 is sent by number from the world-boss windows, so the uses added
    /// after Task skip it: UITask task shortcut, ShoesUse_Camp camp kill tips, UT_Capital and
    /// UT_Direct from the map panels.
    /// </summary>
    None = 0,
    NPC = 1,
    Monster = 2,
    TransferDoor = 3,
    Task = 4,
    UITask = 5,
    ShoesUse_Camp = 7,
    UT_Capital = 8,
    UT_Direct = 9,
}
//------------------------------------------------------------------------
public enum NetWorkEventEnum
{
    /// <summary>
    /// Succeed and Failed pairs sit next to each other; keep that order if code tests by value
    /// ranges.
    /// </summary>
    GlobalServerConnection_Succeed,  //全局服务器连接成功
    GlobalServerConnection_Failed,   //全局服务器连接失败

    MapServerConnection_Succeed,     //地图服务器连接成功
    MapServerConnection_Failed,      //地图服务器连接失败

    NoNetConnection,                 //无网络连接
    WIFIConnection,                  //WIFI连接
    DataConnection,               //3G or 4G or WAP连接

    Connection_Check_Succeed,        //连接检查成功

    DisConnection,

    ChangeMap_MessageGet,  //已经获取到切地图信息（服务器返回）
}

/******************** Task End Define ********************/
//------------------------------------------------------------------------
public enum MainCharacterPkPattern
{
    PkPattern_Peace = 1,
    PkPattern_Team = 2,
    PkPattern_Faction = 3,
    PkPattern_All = 4,
    PkPattern_GoodOrEvil = 5
}
/// <summary>
/// RefreshUI, 系统提示  ,  Effect， Sound
/// </summary>
//------------------------------------------------------------------------
public enum wSig
{
    /// <summary>
    /// 更新物品
    /// </summary>
    UPDATE_ITEM = 0,
    /// <summary>
    /// 刷新状态信息
    /// </summary>
    REFRESH_HP_MP,
    /// <summary>
    /// 更新交易物品
    /// </summary>
    UPDATE_TRADE_ITEM,

    /// <summary>
    /// 删除物品
    /// </summary>
    DEL_ITEM,

    /// <summary>
    /// 打开NPC交易界面
    /// </summary>
    OPEN_NPCSHOP,

    /// <summary>
    /// 刷新经验值
    /// </summary>
    REFRESH_EXP,

    /// <summary>
    ///弹出等级停留时间 size=2  0 等级提升  1 停留时间
    /// </summary>
    SHOW_LEVEL_HINT,

    /// <summary>
    /// 刷新建议书
    /// </summary>
    LVLCHANGE,

    /// <summary>
    /// 更新药品栏
    /// </summary>
    UPDATE_DRUGINFO,
    /// <summary>
    /// 更新金币
    /// </summary>
    REFRESH_MONEY,

    /// <summary>
    /// 刷新体力值、空间值、活力值
    /// </summary>
    REFRESH_STAMINABLE,

    /// <summary>
    /// 目标改变
    /// </summary>
    TARGETCHANGE,
    /// <summary>
    /// 点击目标
    /// </summary>
    TARGET_POINT,
    /// <summary>
    /// 沐浴增加经验的跑马灯
    /// </summary>
    BATH_EXP_HUD,
    /// <summary>
    /// 活动提示
    /// </summary>
    SHOW_ACTION_HUD,

    /// <summary>
    /// 更新快捷键
    /// </summary>
    UPDATE_QUICKKEY,
    /// <summary>
    ///大地图
    /// </summary>
    CHANGE_BIGMAP,

    /// <summary>
    /// 打开副本购物界面
    /// </summary>
    OPEN_COPYMALL,

    /// <summary>
    /// 任务奖励时设置货币的相应值  0代表货币量   1代表货币类型
    /// </summary>
    SETSTEP,


    SHOWOPERATEHINT,

    /// <summary>
    /// 显示副本内物品掉落信息2015 05.28
    /// </summary>
    INST_ITEMINFO,
    /// <summary>
    /// 显示副本内物品掉落钱数2015 05.28
    /// </summary>
    INST_MONEYINFO,

    /// <summary>
    /// 恨酥印章数量
    /// </summary>
    REFRESH_YEAR_PICTURE,
    /// <summary>
    /// 恨酥元宵数量
    /// </summary>
    REFRESH_YEAR_RICEDUMPLING,

    /// <summary>
    /// Last entry, so it takes the highest value; keep it last.
    /// </summary>
    SetBroadcast
}
//------------------------------------------------------------------------
public enum Copper_Type
{
    gold = 1,//金锭
    money = 2,//金币
}
//------------------------------------------------------------------------
public enum Currency_Interface
{
    None = 0,
    Package = 1,//包裹界面
    Store = 2,//商城界面
    AddInterface = 3,
    RangKing = 4,
}
//------------------------------------------------------------------------
public enum Bookkeeping_Interface
{
    /// <summary>
    /// Two pairs share values (Temporary and Package_Interface are both 1, Frequently and
    /// Store_Interface both 2), so ToString and switch cannot tell them apart.
    /// </summary>
    Temporary = 1,//作记录的具体界面1、2
    Frequently = 2,

    Package_Interface = 1,//store界面状态
    Store_Interface = 2,
}
//------------------------------------------------------------------------
/// <summary>
/// 用于外部数据使用 sender 的命名
/// </summary>
public enum DataType_
{
    package = 0,//包裹物品  
    dropDown = 1,//下拉菜单物品

    /// <summary>
    /// 整理包裹物品图标
    /// </summary>
    TRK = 2,
    NPC = 3,


    /// <summary>
    /// 副本使用
    /// </summary>

    //外挂的类型
    Meditation = 4,
    InspireType = 5,
    MemberState = 6,


    /// <summary>
    /// 退出副本
    /// </summary>
    Instance_Logout = 7,
    //副本进入类型
    Instance_DataType = 8,
    //多人的是否进入
    Hook_Teams = 9,
    //副本准备的界面的状态
    Current_Mode = 10,

    //副本的滚字控制开始
    Comtrol_Degree = 11,


    /// <summary>
    /// 活动
    /// </summary>
    Activity_State = 12,

    //禁止操作2015 06.04
    Contius_Success = 13,


    /// <summary>
    /// 离婚使用的类型
    /// </summary>
    DivorceClick = 20,
}
//------------------------------------------------------------------------
/// <summary>
/// 窗体排列顺序
/// </summary>
public enum UIDepthType
{
    /// <summary>
    /// NONE is 0, so an unset depth type means no ordering.
    /// </summary>
    NONE = 0,//默认，无效
    STATIC_FORWARD_TYPE,//临时 往前
    AUTO_TYPE,//有效          
    STATIC_BACK_TYPE,//临时 往后
}
//------------------------------------------------------------------------
public enum Specialunlock_Type
{
    [Attribute(Describle = "特权副本")]
    PrivilegeCopy = 1,
    [Attribute(Describle = "携带商店")]
    CarryStore = 2,
    [Attribute(Describle = "分解")]
    BreakDown = 3
}
//------------------------------------------------------------------------
/// <summary>
/// 人见人爱物品类型
/// </summary>
public enum BlessingItemType
{
    Normal_Type = 1,//非特殊造型
    Special_Type = 2,//特殊造型
}
//------------------------------------------------------------------------
public enum ShowHUDType
{
    /// <summary>
    /// CENTER is 0 and the rest follow in order, so the values match positions in a matching layout
    /// list.
    /// </summary>
    CENTER = 0, TOPLEFT, TOPRIGHT, BOTTOMLEFT, BOTTOMRIGHT, TALK
}
//------------------------------------------------------------------------ 
public enum ShowGoodTipsType
{
    SHOW_COMPER = 0, SHOW_EQUIP, SHOW_PACKAGE, SHOW_OTHER
}
//------------------------------------------------------------------------  
//------------------------------------------------------------------------ 
/// <summary>
/// 日常活动的背景图片索引
/// </summary>
public enum UIDailyActivitySprite
{
    /// <summary>
    /// Used as indices into the daily-activity background sprites, so order must match the sprite
    /// list.
    /// </summary>
    ListButtonNormal,
    ListButtonDisabled,
    ButtonRed,
    ButtonGreen
}
//------------------------------------------------------------------------
public enum wCon
{
    CommonItemPick,
    SumNewNoticePop,
    CommonItemUse,

    // 补充BGM和ENV的控制文件，方便随时切换
    BGMControl,
    EnvControl,
    NPCDialogControl,

    SkillDelay,
    ProduceSignature,
    ProduceSulk,
    ResetAddHudTime,

    TaskToWalk,

    TargetSignature,

    SkillUseSound, StarMap, RefreshMapInfo,

    PrivateChat,

    DaySign,

    TrueCutOut,
    WaitPacket,


    Show_Purgatory,
    Hide_Purgatory,
}
public enum SmithOpenType
{
    [Attribute(Describle = "未选择状态")]
    None = 0,
    [Attribute(Describle = "强化状态")]
    Strengthen = 1,
    [Attribute(Describle = "洗炼状态")]
    Baptize = 2,
    [Attribute(Describle = "镶嵌状态")]
    Mosaic = 3,
    [Attribute(Describle = "升星状态")]
    RiseStar = 4

}

public enum IntegralType
{
    vip=1,
    level=2,
    pay=3,
    use=4,
}

public enum Offline_Type
{
    [Attribute(Describle = "自由")]
    Free = 1,
    [Attribute(Describle = "双倍")]
    Double = 2,
    /// <summary>
    /// FiveTime is 5, the multiplier itself, rather than the next value in sequence.
    /// </summary>
    [Attribute(Describle = "5倍时")]
    FiveTime = 5

}
public enum Purgatory_Type
{
    [Attribute(Describle = "普通模式")]
    Normal = 0,
    [Attribute(Describle = "组队模式")]
    Team = 1
}
public enum Purgatory_Star
{
    /// <summary>
    /// Lower values are better grades: SSS is 1 and C is 6, so compare numerically in reverse.
    /// </summary>
    [Attribute(Describle = "SSS评价")]
    SSS = 1,
    [Attribute(Describle = "SS评价")]
    SS = 2,
    [Attribute(Describle = "S评价")]
    S = 3,
    [Attribute(Describle = "A评价")]
    A = 4,
    [Attribute(Describle = "B评价")]
    B = 5,
    [Attribute(Describle = "C评价")]
    C = 6
}
public enum SellDecomType
{
    /// <summary>
    /// The five members match ToggleSellTyoe and ToggleDecoTyoe one to one, so keep all three in
    /// the same order.
    /// </summary>
    EquWhite,
    EquGreen,
    EquBlue,
    EquPurple,
    EquGold,
}
internal enum ToggleSellTyoe
{
    White,
    Green,
    Blue,
    Purple,
    Gold,
}
internal enum ToggleDecoTyoe
{
    WhiteDeco,
    GreenDeco,
    BlueDeco,
    PurpleDeco,
    GoldDeco,
}

public enum Treasure_UIType
{
    Treasure = 0,
    Bag = 1,
    Redeem = 2,
}
public enum PanelBoxStyle
{
    NONE = 0,
    NormalBox = 1,
    BlackBox = 2
};
public enum PayType
{
    Close = 0,//关闭
    Official = 1,//官方
    Timeier = 2,//Timeier
    Inside = 3,
}
/// <summary>
/// 窗体对齐方式
/// </summary>
public enum UIAnchorEnum
{
    /// <summary>
    /// Values 0 to 9 are fixed codes; BottomCenter and Bottom are distinct values even though they
    /// look alike.
    /// </summary>
    BottomRight = 0,
    Bottom = 1,
    BottomLeft = 2,
    BottomCenter = 3,
    Left = 4,
    TopLeft = 5,
    Top = 6,
    TopRight = 7,
    Right = 8,
    Center = 9,
}
