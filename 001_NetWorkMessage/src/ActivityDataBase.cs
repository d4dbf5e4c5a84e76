/*
 * Wraps one activity config (ActivityDef) as runtime data that every activity kind shares. The
 * constructor copies the id and resolves the localized name, time and content text once through
 * Helpers.Language, while most other getters read the def live and fall back to 0 when it is null.
 * Build is the factory: it picks a derived type from the def's m_detailType and returns null when
 * nothing fits or construction throws. The lifecycle hooks (WillOpen, Open, Close, OnDestroy) are
 * virtual and do nothing here, and outside code drives state and reminder through their setters.
 */
using ProtocalDtechnologyTree;
using SingleInstance;
using System;

/// <summary>
/// 活动基类
/// </summary>
public class ActivityDataBase
{
    protected int m_id;
    /// <summary>
    /// Not assigned anywhere in this class, so panelType returns the enum's default value unless a
    /// derived type sets it.
    /// </summary>
    protected ActivityPanel_Type m_panelType;
    protected ActivityDef m_def;
    protected bool m_reminder; //是否收到服务器提醒
    /// <summary>
    /// The base constructor sets this to false; only a derived type can turn it on.
    /// </summary>
    protected bool m_isHaveCountdown; //有倒计时的活动数据
    /// <summary>
    /// 活动名字
    /// </summary>
    protected string m_name = string.Empty;
    /// <summary>
    /// Left empty when the def is null, because the constructor fills these only from a non-null
    /// def.
    /// </summary>
    protected string m_activityTime = string.Empty;
    protected string m_content = string.Empty;
    /// <summary>
    /// Every activity starts as Close until a caller assigns state.
    /// </summary>
    protected ActivityState_Type m_state = ActivityState_Type.Close;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="def"></param>
    protected ActivityDataBase(ActivityDef def)
    {
        // The def is stored even when it is null, which is why most getters below check it before
        // reading.
        m_def = def;
        if (m_def != null)
        {
            m_id = m_def.m_iD;
            // Localized once here and cached, so the name, time and content getters never call
            // Helpers.Language again.
            m_name = Helpers.Language(m_def.m_name);
            m_activityTime = Helpers.Language(m_def.m_time);
            m_content = Helpers.Language(m_def.m_content);
        }
        m_isHaveCountdown = false;
    }

    public int id
    {
        get { return m_id; }
    }

    /// <summary>
    /// 活动名字
    /// </summary>
    public string name
    {
        get { return m_name; }
    }

    /// <summary>
    /// 活动类型
    /// </summary>
    public ActivityTab_Type tabType
    {
        // A null def yields enum value 0 through the cast rather than an exception.
        get { return (ActivityTab_Type)(m_def == null ? 0 : m_def.m_type); }
    }

    /// <summary>
    /// 活动细类
    /// </summary>
    public Activity_Type type
    {
        // Reads the same m_detailType field that Build switches on to choose the derived type, so
        // type always matches the class Build created.
        get { return (Activity_Type)(m_def == null ? 0 : m_def.m_detailType); }
    }

    /// <summary>
    /// 面板分组类型
    /// </summary>
    public ActivityPanel_Type panelType
    {
        get { return m_panelType; }
    }

    public int order
    {
        get { return m_def == null ? 0 : m_def.m_order; }
    }

    public int level
    {
        get { return m_def == null ? 0 : m_def.m_level; }
    }

    /// <summary>
    /// 活动时间
    /// </summary>
    public string activityTime
    {
        get { return m_activityTime; }
    }

    /// <summary>
    /// 活动配置
    /// </summary>
    public ActivityDef activiDef
    {
        get { return m_def; }
    }

    /// <summary>
    /// 活动内容
    /// </summary>
    public string content
    {
        // Turns each literal two-character "/n" marker in the config text into a real newline on
        // every read, e.g. "a/nb" becomes "a", a line break, then "b".
        get { return m_content.Replace("/n", "\n"); }
    }

    /// <summary>
    /// 活动详情
    /// </summary>
    public string details
    {
        // Unlike content, this is localized on every read rather than cached, and it reads m_def
        // without a null check, so it needs a non-null def.
        get { return Helpers.Language(m_def.m_details).Replace("/n", "\n"); }
    }

    public int mapId
    {
        get { return m_def == null ? 0 : m_def.m_mapId; }
    }

    /// <summary>
    /// The base reports false; a derived type must override this for the activity to count as
    /// shown.
    /// </summary>
    public virtual bool isShow
    {
        get
        {
            return false;
        }
    }

    public ActivityState_Type state
    {
        get
        {
            return m_state;
        }
        set
        {
            // Stored as given with no transition checks, so any state can follow any other.
            m_state = value;
        }
    }

    public bool reminder
    {
        get { return m_reminder; }
        // A plain flag with no side effects; setting it does not notify anything.
        set { m_reminder = value; }
    }

    public bool isHaveCountdown
    {
        get { return m_isHaveCountdown; }
    }


    /// <summary>
    /// 活动数据即将开始时调用
    /// </summary>
    /// <param name="startTime"></param>
    /// <param name="endTime">活动结束时间（-1:表示无结束时间）</param>
    public virtual void WillOpen(int startTime, int endTime)
    {
    }
    /// <summary>
    /// 活动数据即将开始时调用
    /// </summary>
    /// <param name="acquireTime">活动领取奖励时间（-1:表示无时间）</param>
    public virtual void WillOpen(int acquireTime)
    {
        //特殊活动 特殊处理
        if (activiDef != null && activiDef.m_type != 3 && activiDef.m_iD != 27
            && SingleInstance<GameGlobalData>.instance.playerData.VipLevel < activiDef.m_viplevel)
        {
            // Exits early when the def exists, its m_type is not 3, its id is not 27, and the
            // player's VipLevel is below the def's m_viplevel. For example, VipLevel 2 against
            // m_viplevel 4 exits here, while a def with type 3 or id 27 is never held back by VIP
            // level.
            return;
        }
    }
    /// <summary>
    /// 活动开始时调用
    /// </summary>
    public virtual void Open()
    {
    }
    /// <summary>
    /// 活动结束时调用
    /// </summary>
    public virtual void Close()
    {
    }

    ~ActivityDataBase()
    {
    }
    /// <summary>
    /// Explicit teardown hook; it is empty in the base.
    /// </summary>
    public virtual void OnDestroy()
    {

    }

    /// <summary>
    /// 创建活动数据
    /// </summary>
    /// <param name="def"></param>
    public static ActivityDataBase Build(ActivityDef def)
    {
        // Stays null for a null def, for types that have no constructor call below, and when a
        // constructor throws.
        ActivityDataBase data = null;
        if (def != null)
        {
            try
            {
                // The cast lets any integer through; values with no case fall to default and build
                // nothing.
                switch ((Activity_Type)def.m_detailType)
                {
                    case Activity_Type.NewServiceLogin:
                        data = new NewServiceLoginActivityData(def);
                        break;
                    case Activity_Type.UpgradeLevel:
                        data = new UpgradeLevelActivityData(def);
                        break;
                    case Activity_Type.HeavenChest:
                        data = new HeavenChestActivityData(def);
                        break;
                    case Activity_Type.Online:
                        data = new OnlineActivityData(def);
                        break;
                    case Activity_Type.Fighting:
                        data = new FightingActivityData(def);
                        break;
                    case Activity_Type.Wing:
                        data = new WingActivityData(def);
                        break;
                    case Activity_Type.CDKey:
                        data = new CDKeyActivityData(def);
                        break;
                    case Activity_Type.Feast:
                        data = new FeastActivityData(def);
                        break;
                    // Fam, LevelGift and SeasonCard have cases but create no object, so they
                    // return null just like unknown types.
                    case Activity_Type.Fam:
                        break;
                    case Activity_Type.MonsterSiege:
                        data = new MonsterSiegeActivityData(def);
                        break;
                    case Activity_Type.LoginGift:
                        data = new LoginGiftActivityData(def);
                        break;
                    case Activity_Type.LevelGift:
                        break;
                    case Activity_Type.Turntable:
                        data = new TurntableActivityData(def);
                        break;
                    case Activity_Type.SinglePaycheck:
                        data = new SinglePaycheckActivityData(def);
                        break;
                    case Activity_Type.TotalPaycheck:
                        data = new TotalPaycheckActivityData(def);
                        break;
                    case Activity_Type.TotalExpend:
                        data = new TotalExpendActivityData(def);
                        break;
                    case Activity_Type.Title:
                        data = new TitleActivityData(def);
                        break;
                    case Activity_Type.MonthCard:
                        data = new MonthCardActivityData(def);
                        break;
                    case Activity_Type.SeasonCard:
                        break;
                    case Activity_Type.YearCard:
                        data = new YearCardActivityData(def);
                        break;
                    case Activity_Type.Dreamland:
                        data = new DreamlandActivityData(def);
                        break;
                    case Activity_Type.KungFu:
                        data = new KungFuActivityData(def);
                        break;
                    case Activity_Type.DailyPaycheck:
                        data = new DailyPaycheckActivityData(def);
                        break;
                    case Activity_Type.DailyExpend:
                        data = new DailyExpendActivityData(def);
                        break;
                    case Activity_Type.TurntableRanking:
                        data = new TurntableRankingActivityData(def);
                        break;
                    case Activity_Type.TurntableCount:
                        data = new TurntableCountActivityData(def);
                        break;
                    case Activity_Type.SandCityWar:
                        data = new SandCityWarActivityData(def);
                        break;
                    case Activity_Type.Exchange:
                        data = new ExchangeActivityData(def);
                        break;
                    case Activity_Type.ExorciseDemons:
                        data = new ExorciseDemonsActivityData(def);
                        break;
                    case Activity_Type.BraveTrials:
                        data = new BraveTrialsActivityData(def);
                        break;
                    case Activity_Type.LevelRanking:
                        data = new LevelRankingActivityData(def);
                        break;
                    case Activity_Type.FightingRanking:
                        data = new FightingRankingActivityData(def);
                        break;
                    case Activity_Type.FactionRanking:
                        data = new FactionRankingActivityData(def);
                        break;
                    case Activity_Type.WingRanking:
                        data = new WingRankingActivityData(def);
                        break;
                    case Activity_Type.VipDiscount:
                        data = new VipDiscountActivityData(def);
                        break;
                    case Activity_Type.GrowthFund:
                        data = new GrowthFundActivityData(def);
                        break;
                    case Activity_Type.FamTreasure:
                        data = new FamTreasureActivityData(def);
                        break;
                    case Activity_Type.DiscountMall:
                        data = new DiscountMallActivityData(def);
                        break;
                    // IntegralScore is the one case whose class name does not follow the
                    // ActivityData naming pattern; it is built from the same def like the rest.
                    case Activity_Type.IntegralScore:
                        data = new IntegralTyrntableActivity(def);
                        break;
                    case Activity_Type.LuckyTurntable:
                        data = new LuckyTurntableActivityData(def);
                        break;
                    case Activity_Type.LuckyTurntableCount:
                        data = new LuckyTurntableCountActivityData(def);
                        break;
                    case Activity_Type.LuckyTurntableRanking:
                        data = new LuckyTurntableRankingActivityData(def);
                        break;
                    case Activity_Type.DailyTotalPaycheck:
                        data = new DailyTotalPaycheckActivityData(def);
                        break;
                    case Activity_Type.CDKeyPay:
                        data = new CDKeyPayActivityData(def);
                        break;
                    case Activity_Type.RechargeRanking:
                        data = new RechargeRankingActivityData(def);
                        break;
                    case Activity_Type.TreasureHunt:
                        data = new TreasureHuntActivityData(def);
                        break;
                    case Activity_Type.Lottery:
                        data = new LotteryActivityData(def);
                        break;
                    case Activity_Type.SevenDaysTarget:
                        data = new SevenDaysTargetActivityData(def);
                        break;
                    case Activity_Type.EveryDayBag:
                        data = new EveryDayActivityData(def);
                        break;
                    default: break;
                }
            }
            catch (Exception)
            {
                // Logs a fixed message only; the exception's type and text are not recorded, so
                // the failing def can't be identified from this log line alone.
                Debuger.LogError("System.Exception e");
            }
        }
        // Callers must handle null, since it comes back for a null def, an unmapped or empty case,
        // or a constructor that threw.
        return data;
    }
}
