/// <summary>
/// Status enums for activity prizes, prize requests, follow state, fashion kinds, first-pay and
/// high-award rewards. In ActivityPrizeState_Type, Can is 0, so an unset value reads as claimable;
/// the three Cant/Can/Yet enums use 0 for Cant instead. ActivityPrizeResult_Type counts up from
/// Sucess 0 to LevelError 3.
/// </summary>
public enum ActivityPrizeState_Type
{
    Not     = 1,    // 未达成
    Can      = 0,    // 可领取
    Yet     = 2,    // 已领取
};

public enum ActivityPrizeResult_Type
{
    Sucess = 0,
    OrderError,
    ReceiveError,
    LevelError,
};

public enum FollowWeChatState_Type
{
    Cant     = 0,
    Can      = 1,
    Yet     = 2,
};

public enum FashionSysType
{
    Clothes                                                 = 1,        // 衣服
    Weapon                                                  = 2,        // 武器
};

public enum FistPayPrizeState_Type
{
    Cant                                                     = 0,
    Can                                                      = 1,
    Yet                                                      = 2,
};

public enum HighAwardState_Type
{
    Cant                                                     = 0,
    Can                                                      = 1,
    Yet                                                      = 2,
};
