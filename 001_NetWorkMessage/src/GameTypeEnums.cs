/// <summary>
/// Numbered enums shared across game systems: item details, BeforeSee kinds, shortcut buttons,
/// table attribute ids, currencies, dungeon kinds, auction categories, friend operations and
/// results, awards, comments, fashion, guild tabs and character states. Most are explicitly
/// numbered, so their values stay fixed when members move. The implicitly numbered ones renumber
/// when a member is inserted.
/// </summary>
public enum ITEM_DETAIL_TYPE
{
    SKILL_BOOK              = 1,
    TransferReel            = 2,
    DoubleReel              = 3,
    AnyDoubleReel           = 4,
    HP                      = 5,
    Mp                      = 6,
};

/// <summary>
/// Only None is numbered; RankList_See to Guild_See follow as 1 to 4.
/// </summary>
public enum BeforeSee_Type
{
    None                                                   = 0,
    RankList_See,
    Social_See,
    Chat_See,
    Guild_See,
}

// 挂机按钮快捷方式
public enum AutoBtnType
{
    /// <summary>
    /// The values are not consecutive (1, 3, 5, 6), so iterating 1..N or casting a plain index
    /// yields the undefined values 2 and 4.
    /// </summary>
    HPBtn = 1,
    MPBtn = 3,
    ShortcutKey_1 = 5,
    ShortcutKey_2 = 6,
}

// 导表
public enum Attribute_Type
{
    /// <summary>
    /// Numbering starts at 2 and runs without gaps to 32; a table value of 0 or 1 casts to an
    /// undefined member, which Enum.IsDefined reports as false.
    /// </summary>
    Max_HP                                              = 2,
    Max_MP                                              = 3,
    Lucky_Value                                         = 4,
    Zu_Zhou                                             = 5,
    Min_PhyAttack                                       = 6,
    Max_PhyAttack                                       = 7,
    Min_MagAttack                                       = 8,
    Max_MagAttack                                       = 9,
    Min_TasAttack                                       = 10,
    Max_TasAttack                                       = 11,
    Phy_Defen                                           = 12,
    Mag_Defen                                           = 13,
    Hit_Rate                                            = 14,
    Lose_Rata                                           = 15,
    Attack_Speed                                        = 16,
    Tenacity                                            = 17,
    AddShangHai                                         = 18,
    AddExp                                              = 19,
    DefenOverLook                                       = 20,
    Refelect                                            = 21,
    SuckBlood                                           = 22,
    AddPhyShangHai                                      = 23,
    AddMagShangHai                                      = 24,
    AddTasShangHai                                      = 25,
    CRI                                                 = 26,
    CriticalHit                                         = 27,
    Resist                                              = 28,
    MoveSpeed                                           = 29,
    AddHpHuifu                                          = 30,
    AddMpHuifu                                          = 31,
    AddGoldDiaoluo                                      = 32,
};

public enum Currency_Type
{
    Gold_Type = 1,
    Shoe_Type,
    BindGold_Type,
    BindShoe_Type,
};

/// <summary>
/// Copy_Type starts at 1 while CopyType below starts at 0, so the same integer means different
/// members in the two enums.
/// </summary>
public enum Copy_Type
{
    Ordinary = 1,
    EndlessPurgatory = 2,
};

public enum CopyType
{
    Single = 0,
    Multi = 1,
    Event = 2,
    Prerogative = 3,
};

/// <summary>
/// Value 1 is not defined; All_Goods is 0 and the categories run from 2 to 6.
/// </summary>
public enum Auction_Type
{
    All_Goods   = 0,
    Warrior_Equip = 2,
    Master_Equip = 3,
    Taoist_Equip = 4,
    Prop = 5,
    Gem = 6,
};

/// <summary>
/// Grouped by hundreds: dividing by 100 gives 5 for 501–505 and 6 for 601–611, equal to
/// Auction_Type.Prop and Gem; 101–103 give 1, which Auction_Type does not define.
/// </summary>
public enum Auction_Detail_Type
{
    Weapon = 101,
    Clothes = 102,
    Accessories = 103,

    Prop = 501,
    Material = 502,
    SkillBook = 503,
    Other = 504,
    Gold = 505,

    Gem_Type_HP = 601,
    Gem_Type_Atk = 602,
    Gem_Type_Magic_Atk = 603,
    Gem_Type_Dow_Atk = 604,
    Gem_Type_Def = 605,
    Gem_Type_Magic_Def = 606,
    Gem_Type_Hit = 607,
    Gem_Type_Miss = 608,
    Gem_Type_Crit = 609,
    Gem_Type_Crit_Dodge = 610,
    Gem_Type_Exp = 611,
};

public enum Friend_Option_Type
{
    Friend = 1,
    Validate = 2,
    Nearby = 3,
    Enemy = 4,
    Recent = 5,
    PrivateChat = 6,
};

/// <summary>
/// Refuse is 0, so an unset respond value reads as Refuse.
/// </summary>
public enum Friend_Apply_Respond_Type
{
    Refuse                                                  = 0,
    Agree                                                   = 1,
};

/// <summary>
/// Success is 0 and every failure is negative, -1 to -6, so a result below 0 marks any failure.
/// </summary>
public enum Friend_Add_Result_Type
{
    Success                                                 = 0,                
    CountUpperLimit                                         = -1,               // 好友达到上限
    FriendNotExist                                          = -2,               // 好友不存在
    FriendNotFound                                          = -3,               // 好友找不到
    FriendException                                         = -4,               // 好友异常
    OtherCountUpperLimit                                    = -5,               // 他人好友达到上限
    DB                                                      = -6,               // 数据库异常
};

public enum Friend_Delete_Result_Type
{
    Success                                                 = 0,
};

/// <summary>
/// Members and values match Friend_Add_Result_Type one for one, so an int cast between the two
/// keeps the same member name.
/// </summary>
public enum Friend_Validate_Result_Type
{
    Success                                                 = 0,
    CountUpperLimit                                         = -1,               // 好友达到上限
    FriendNotExist                                          = -2,               // 好友不存在
    FriendNotFound                                          = -3,               // 好友找不到  
    FriendException                                         = -4,               // 好友异常
    OtherCountUpperLimit                                    = -5,               // 他人好友达到上限
    DB                                                      = -6,               // 数据库异常
};

/// <summary>
/// Declared out of numeric order; the values are 2 to 4, and 1 is not defined.
/// </summary>
public enum AwardType
{
    Gold                                                    = 3,    // 铜币
    BindDiamond                                             = 4,    // 绑钻
    Diamond                                                 = 2,    // 元宝
};

/// <summary>
/// Implicit numbering: WaitComment 0, WaitGetReward 1, YetGetReward 2.
/// </summary>
public enum Comment_Type
{
    WaitComment,
    WaitGetReward,
    YetGetReward,
};

/// <summary>
/// Same numbers as FashionSysType: 1 for the first kind, 2 for Weapon.
/// </summary>
public enum FashionType
{
    Fashion                                                 = 1,
    Weapon                                                  = 2,
};

public enum GuildButtonType
{
    NONE                                                    = 0,
    ALL                                                     = 1,
    Recommend                                               = 2,
    Find                                                    = 3,
};

/// <summary>
/// WinMain tests for DEAD_STATE (2) through the controller's state machine to decide whether to
/// resend the death state.
/// </summary>
public enum CharacterStateType
{
    IDLE_STATE                                              = 0,
    FIGHT_IDLE_STATE                                        = 1,
    DEAD_STATE                                              = 2,
    MOVE_STATE                                              = 3,
    PUSH_MOVE_STATE                                         = 4,
    SKILL_STATE                                             = 5,
    HIT_STATE                                               = 6,
    GROW_STATE                                              = 7,
};
