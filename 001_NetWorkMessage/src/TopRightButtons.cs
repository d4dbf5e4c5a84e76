/*
 * Drives the top-right button panel of the main UI, with its red reminder dots, its activity
 * buttons and the button group that expands and collapses. Awake subscribes handlers to
 * UIEventManager events and OnDestroy removes the same pairs. Start runs each handler once so the
 * panel matches the current state of the singleton managers before any event arrives. Most
 * reminder handlers then raise UIMainReminderRef so other UI can recount reminders. Click
 * callbacks open panels through UIManager or send requests through MapServer, and many collapse
 * the activity list through AdjustActivity. The arena countdown runs from ArenaTopRightTimeOut
 * through TimeOutTest to the WaitForParticleBeginFight coroutine, which share the doudou field.
 */
using System.Collections;
using System.Collections.Generic;
using ProtoNetWorkMessage;
using SingleInstance;
using UICommon;
using UnityEngine;
using UnityCommon;

//调用相应按钮打开界面
public class TopRightButtons : MonoBehaviour
{
    private const int TimeDalay = 10;               //自动收缩的时间限制
    /// <summary>
    /// Used twice in HighAwardState: as the activity ID checked with JudgeSimpleActive, and as the
    /// key that decides whether the unlock animation may play.
    /// </summary>
    private const int m_HighAwardActiveID = 2;      //高额奖励活动ID

    /// <summary>
    /// OpenBtnCallBack scales this container between zero and (1,1,0) to collapse or expand the
    /// button group.
    /// </summary>
    [SerializeField]
    private GameObject m_back;
    [SerializeField]
    private GameObject m_activityReminder;       //活动提醒
    [SerializeField]
    private GameObject m_rewardActivityReminder; //奖励活动提醒
    [SerializeField]
    private GameObject m_limitTimeActivityReminder; //限时活动提醒
    [SerializeField]
    private GameObject m_signInReminder;         //签到提醒
    [SerializeField]
    private GameObject m_dailyActivityReminder;  //日常活动提醒
    [SerializeField]
    private GameObject m_endlessPurgatory;       //无尽炼狱提醒
    [SerializeField]
    private GameObject m_worldBoss;       //世界BOSS提醒
    /// <summary>
    /// This button and m_firstPayReminder always get the same visibility in FirstPayChange.
    /// </summary>
    [SerializeField]
    private GameObject m_firstPayBtnGameObject;      //首充图片
    [SerializeField]
    private GameObject m_firstPayReminder;       //首充提醒
    /// <summary>
    /// FirstPayChange picks one of two sprite names depending on whether the first-pay data id is
    /// above 1.
    /// </summary>
    [SerializeField]
    private UISprite m_firstPayIcon;                 //首充首充sprite
    [SerializeField]
    private GameObject m_dailygoalsReminder;     //日常目标提醒
    [SerializeField]
    private GameObject m_weChatReminder;         //微信
    [SerializeField]
    private GameObject m_weChatBtn;              //微信
    [SerializeField]
    private GameObject m_highAwardReminder;
    [SerializeField]
    private GameObject m_highAwardBtn;
    /// <summary>
    /// Repositioned only by HighAwardState.
    /// </summary>
    [SerializeField]
    private UIGrid m_grid33;
    [SerializeField]
    private GameObject m_discountBtn;
    [SerializeField]
    private GameObject m_scoreBtn;

    [SerializeField]
    private GameObject m_strEff;

    /// <summary>
    /// Repositioned by HighAwardState and RewardActivityOnOff, which both show or hide buttons
    /// inside it.
    /// </summary>
    [SerializeField]
    private UIGrid m_grid;
    /// <summary>
    /// Repositioned after the first-pay and WeChat buttons change. ArenaTopRightTimeOut repositions
    /// it at once with Reposition instead of setting the flag.
    /// </summary>
    [SerializeField]
    private UIGrid m_grid3;

    [SerializeField]
    private GameObject m_arenaReminder;
    /// <summary>
    /// Start shows this when either copy-map function is unlocked. CopyMap hides it once UICopy is
    /// opened.
    /// </summary>
    [SerializeField]
    private GameObject m_transcriptReminder;
    [SerializeField]
    private GameObject m_sandBtn;
    /// <summary>
    /// Only ever hidden, in Start.
    /// </summary>
    [SerializeField]
    private GameObject toggle_reminder;
    /// <summary>
    /// OpenBtnCallBack gives its normalSprite the same name as the sender's sprite, so the two stay
    /// in step.
    /// </summary>
    [SerializeField]
    private UIButton m_arrowBtn;
    [SerializeField]
    private UILabel m_funcUnlockLabel;
    /// <summary>
    /// 用于标记汉堡按钮状态 false表示当前无子物体显示 true子物体显示
    /// </summary>
    private bool m_toggle = false;



    /// <summary>
    /// ArenaTopRightTimeOut gives this and Buttons the same active flag.
    /// </summary>
    [SerializeField]
    private GameObject Obj;     //用于开启竞技场时显示倒计时
    [SerializeField]
    private GameObject Buttons;
    /// <summary>
    /// AdjustActivity opens and closes this list, and TweenAlpha deactivates it after a fade to
    /// zero.
    /// </summary>
    [SerializeField]
    private GameObject m_childObj;                 //按钮显示的容器
    /// <summary>
    /// Awake wires the click of its first child to PlayTween, so it needs at least one child.
    /// OnDestroy unwires the same child.
    /// </summary>
    [SerializeField]
    private GameObject m_control;                  //用于控制显示与否
    /// <summary>
    /// Every UIButton under it, inactive ones included, is disabled while TweenAlpha fades.
    /// </summary>
    [SerializeField]
    private GameObject m_tweenObj;                 //用于动作缓动
    [SerializeField]
    private UIPlayTween m_playTween;               //用于控制动作正向反向播放
    /// <summary>
    /// Set to 180 degrees on Z when HdBtnCallBack opens the list. PlayTween and TweenAlpha reset it
    /// to identity.
    /// </summary>
    [SerializeField]
    private Transform m_direction;                 //控制图片方向
    /// <summary>
    /// True while the button group is collapsed, meaning the next OpenBtnCallBack expands it.
    /// Start's call expands the group and leaves this false.
    /// </summary>
    private bool m_is = true;
    private int timeout = 3;
    [SerializeField]
    private AdjustActivity m_adj;
    /// <summary>
    /// Holds the countdown particle. TimeOutTest shows it and WaitForParticleBeginFight hides it
    /// when the particle ends.
    /// </summary>
    [SerializeField]
    private GameObject TimeOut;
    /// <summary>
    /// Start hands this and the three m_ani objects below to the UnLockAnimationControl singleton.
    /// </summary>
    [SerializeField]
    private GameObject m_UIEffect;
    [SerializeField]
    public GameObject m_aniBg;
    [SerializeField]
    public GameObject m_aniIconBg;
    [SerializeField]
    public GameObject m_aniEffect;
    private Timer _timer;
    private int m_reminderCounter;
    //---------------  缓动  ---------------------
    [SerializeField]
    private GameObject mSender;
    [SerializeField]
    private GameObject m_target;
    [SerializeField]
    private GameObject resFindObj;
    [SerializeField]
    private GameObject resRed;
    private TweenScale ts;
    private TweenAlpha ta;
    /// <summary>
    /// Set in TimeOutTest and polled by WaitForParticleBeginFight, which sets it back to null when
    /// it finishes.
    /// </summary>
    private ParticleSystemBase doudou;              //buff特效
    /// <summary>
    /// Returns m_is, so it is true while the button group is collapsed.
    /// </summary>
    public bool CanShowArrowReminder { get { return m_is; } }
    #region Ref
    private static System.Action alm;
    #endregion

    /// <summary>
    /// Subscribing in Awake means the handlers are already registered when Start raises
    /// SandStatePush, and when other components raise events during their own Start.
    /// </summary>
    void Awake()
    {
        SingleInstance<UIEventManager>.instance.AddEvent<bool>(UIEventEnum.SignIn_Reminder, SignInReminder);
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.ActivityRewardReminder, RewardActivityReminder);
        // Both the reward and the limit-time reminders recompute on the same event, because each
        // one scans every activity and ignores the passed ID.
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.ActivityRewardReminder, LimitTimeActivityReminder);
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.ActivityDailyReminder, DailyActivityReminder);
        SingleInstance<UIEventManager>.instance.AddEvent<bool>(UIEventEnum.PurgatoryReminder, PurgatoryReminder);
        SingleInstance<UIEventManager>.instance.AddEvent<bool>(UIEventEnum.Ref_DailyRemind, DailyGoalsReminder);
        SingleInstance<UIEventManager>.instance.AddEvent<bool>(UIEventEnum.Ref_WorldListState, WorldBossReminder);

        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.TopRightOpen, RightOpenHandler);
        SingleInstance<UIEventManager>.instance.AddEvent<bool, bool>(UIEventEnum.ArenaTopRightTimeOut, ArenaTopRightTimeOut);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.FirstPayStateChange, FirstPayChange);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.WeChat_BtnState, WeChatBtnState);

        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.HighAwards_Reminder, HighAwardReminder);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.HighAwards_State, HighAwardState);

        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Boss_RefRem, SetStrongEff);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.ArenaReminder, ArenaReminder);
        // Opening and closing a reward activity both go to RewardActivityOnOff, which reads the
        // current lists rather than the ID.
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.ActivityRewardOpen, RewardActivityOnOff);
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.ActivityRewardClose, RewardActivityOnOff);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.SandStatePush, SandStatePush);

        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.StartMianTimer, BeginTimerFunc);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.StopMianTimer, StopTimerFunc);

        // FirstPayChange raises FunctionLimitRef, so a first-pay change also makes HighAwardState
        // run again through Ref.
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.FunctionLimitRef, Ref);

        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.ResObjRef, ResObjRef);

        // Clicking the first child of m_control closes the activity list through PlayTween.
        UIEventListener.Get(m_control.transform.GetChild(0).gameObject).onClick += PlayTween;
    }


    // Use this for initialization
    void Start()
    {
        // Handlers are called directly here because events raised before Awake subscribed never
        // reached this component. The int handlers ignore their argument, so 0 only fills the
        // slot.
        toggle_reminder.SetActive(false);
        // Attaches this panel to the persistent UI root under the top-right anchor.
        MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(gameObject, UIAnchorEnum.TopRight);

        SignInReminder(SingleInstance<SIDM>.instance.reminder);
        RewardActivityReminder(0);
        LimitTimeActivityReminder(0);
        RewardActivityOnOff(0);
        DailyActivityReminder(0);
        // The purgatory dot is wanted when either solo or team attempts remain. PurgatoryReminder
        // still forces it off while the tower function is locked.
        PurgatoryReminder(SingleInstance<EndlessPurgatoryManager>.instance.surplus > 0 || SingleInstance<EndlessPurgatoryManager>.instance.teamSurplus > 0);
        DailyGoalsReminder();
        // WorldBossReminder asks WorldBossManager again and does not use this argument.
        WorldBossReminder(SingleInstance<WorldBossManager>.instance.HavBossAlive());
        FirstPayChange();
        WeChatBtnState();

        HighAwardReminder();
        HighAwardState();

        SetStrongEff();
        ArenaReminder();
        ResObjRef();

        if (SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.CopyMap_Fun)
            || SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.CopyMap2_Fun))
        {
            m_transcriptReminder.SetActive(true);
        }
        else
        {
            m_transcriptReminder.SetActive(false);
        }

        // m_is starts true, so this first call expands the group and leaves m_is false.
        OpenBtnCallBack(mSender);
        // Goes through the event manager rather than calling SandStatePush directly, so other
        // listeners of SandStatePush are refreshed as well.
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.SandStatePush);

        UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.UIEffect = m_UIEffect;
        UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.AniBg = m_aniBg;
        UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.IconBg = m_aniIconBg;
        UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.ShowEffect = m_aniEffect;

        // The label text comes from LanguageManager entry 10205.
        m_funcUnlockLabel.text = SingleInstance<LanguageManager>.Instance.GetValueById(10205);
    }

    void OnDestroy()
    {
        // Each RemoveEvent must use the same type arguments and delegate as its AddEvent in Awake.
        // Otherwise the event manager keeps calling into a destroyed object.
        SingleInstance<UIEventManager>.instance.RemoveEvent<bool>(UIEventEnum.SignIn_Reminder, SignInReminder);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.ActivityRewardReminder, RewardActivityReminder);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.ActivityRewardReminder, LimitTimeActivityReminder);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.ActivityDailyReminder, DailyActivityReminder);
        SingleInstance<UIEventManager>.instance.RemoveEvent<bool>(UIEventEnum.PurgatoryReminder, PurgatoryReminder);
        SingleInstance<UIEventManager>.instance.RemoveEvent<bool>(UIEventEnum.Ref_DailyRemind, DailyGoalsReminder);
        SingleInstance<UIEventManager>.instance.RemoveEvent<bool>(UIEventEnum.Ref_WorldListState, WorldBossReminder);

        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.TopRightOpen, RightOpenHandler);
        SingleInstance<UIEventManager>.instance.RemoveEvent<bool, bool>(UIEventEnum.ArenaTopRightTimeOut, ArenaTopRightTimeOut);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.FirstPayStateChange, FirstPayChange);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.WeChat_BtnState, WeChatBtnState);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.HighAwards_Reminder, HighAwardReminder);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.HighAwards_State, HighAwardState);

        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Boss_RefRem, SetStrongEff);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.ArenaReminder, ArenaReminder);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.ActivityRewardOpen, RewardActivityOnOff);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.ActivityRewardClose, RewardActivityOnOff);

        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.SandStatePush, SandStatePush);

        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.StartMianTimer, BeginTimerFunc);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.StopMianTimer, StopTimerFunc);

        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.FunctionLimitRef, Ref);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.ResObjRef, ResObjRef);

        // Needs the same first child as in Awake; if m_control's children were reordered, the
        // handler would stay attached.
        UIEventListener.Get(m_control.transform.GetChild(0).gameObject).onClick -= PlayTween;
    }

    void Update()
    {
    }


    /// <summary>
    /// 打开与关闭按钮组
    /// </summary>
    /// <param name="sender">触发事件的对象</param>
    public void OpenBtnCallBack(GameObject sender)
    {
        // Only the first non-null sender is remembered, so later senders are animated without
        // replacing mSender.
        if (sender != null && mSender == null)
        {
            mSender = sender;
        }
        // The name is chosen from m_is before it is flipped at the end of the method.
        string spriteName = !m_is ? "button_kuozhangjian" : "button_kuozhangjian2";
        if (sender.GetComponent<UISprite>())
        {
            sender.GetComponent<UISprite>().spriteName = spriteName;
        }
        m_arrowBtn.normalSprite = spriteName;

        // m_is false means the group is open. It is shrunk to zero and the sender rotated back to
        // 0, otherwise it is grown to (1,1,0) and the sender rotated to -179 on Z. Both tweens
        // take 0.3 seconds.
        if (m_is == false)
        {
            UICommonMethod.TweenScaleBegin(m_back, 0.3f, new Vector3(0, 0, 0), UITweener.Style.Once);
            UICommonMethod.TweenRotationBegin(sender, 0.3f, new Vector3(0, 0, 0), UITweener.Style.Once);
            StopTimerFunc();
        }
        else
        {
            UICommonMethod.TweenScaleBegin(m_back, 0.3f, new Vector3(1, 1, 0), UITweener.Style.Once);
            UICommonMethod.TweenRotationBegin(sender, 0.3f, new Vector3(0, 0, -179), UITweener.Style.Once);
            BeginTimerFunc();
        }
        // Flipped last, so a second call undoes the first.
        m_is = !m_is;
    }
    private void StopTimerFunc()
    {
    }
    private void BeginTimerFunc()
    {
    }
    /// <summary>
    /// 关闭按钮组延时设置
    /// </summary>
    /// <param name="b"></param>
    /// <returns></returns>
    IEnumerator Active(bool b)
    {
        // Hides or shows the container only half a second after the call, letting a close tween
        // play first.
        yield return new WaitForSeconds(0.5f);
        m_back.SetActive(b); //关闭按钮容器
    }

    /// <summary>
    /// 打开首充界面
    /// </summary>
    public void SCOnClick()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        SingleInstance<UIManager>.instance.OpenUI<UIFirstPay>(PanelShowStyle.Nomal);
    }

    /// <summary>
    /// 打开一元购界面
    /// </summary>
    public void OnePayOnClick()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        SingleInstance<UIManager>.instance.OpenUI<UIOnePay>(PanelShowStyle.CenterScaleBigNomal);
    }

    /// <summary>
    /// 当首冲播放条件满足时,更新信息
    /// </summary>
    void FirstPayChange()
    {
        // The open-UI sound plays every time the state changes, including the call from Start.
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        FirstPayData helper = SingleInstance<VIPHelper>.instance.FirstpayPrizeData;

        // The null check keeps the id lookup from running without data.
        if (helper != null && SingleInstance<VIPHelper>.instance.FirstpayPrizeData.id > 1)
        {
            m_firstPayIcon.spriteName = "icon_cichong";
        }
        else
        {
            m_firstPayIcon.spriteName = "icon_shouchongt";
        }
        // The button and its dot show only when data and its definition exist and the prize state
        // is not Yet. Null data hides both.
        m_firstPayBtnGameObject.SetActive(helper != null && helper.def != null && helper.prizeState != FistPayPrizeState_Type.Yet);
        m_firstPayReminder.SetActive(helper != null && helper.def != null && helper.prizeState != FistPayPrizeState_Type.Yet);
        m_grid3.repositionNow = true;
        // Lets listeners of FunctionLimitRef, including HighAwardState through Ref, react to the
        // first-pay button changing.
        SingleInstance<UIEventManager>.Instance.OnEvent(UIEventEnum.FunctionLimitRef);
    }

    /// <summary>
    /// 进入奖励活动,每日奖励
    /// </summary>
    public void JLBtnCallBack()
    {
        SingleInstance<UIManager>.instance.ClearState();
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        SingleInstance<ActivityManager>.instance.OpenRewardActivity();
    }

    /// <summary>
    /// 进入限时活动
    /// </summary>
    public void LimitTimeActivityCallBack()
    {
        SingleInstance<UIManager>.instance.ClearState();
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        SingleInstance<ActivityManager>.instance.OpenLimitTimeActivity();
    }

    /// <summary>
    /// 砸蛋
    /// </summary>
    public void RewardHallOnClick()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        // No panel is opened here. The flag is set, then the shop-item request is sent to the
        // server through MapServer.
        SingleInstance<MallManager>.instance.b_openMall = true;
        c2gs_get_shop_items _msg = new c2gs_get_shop_items();
        SingleInstance<MapServer>.instance.Send(_msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_get_shop_items);
    }

    /// <summary>
    /// 充值
    /// </summary>
    public void CZBtnCallBack()
    {
        SingleInstance<UIManager>.instance.ClearState();
        SingleInstance<Helpers>.instance.OpenRecharge(string.Empty);
    }
    /// <summary>
    /// 关注微信公众号
    /// </summary>
    public void FWeChatBtnCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        SingleInstance<UIManager>.instance.OpenUI<UIFollowWeChat>(PanelShowStyle.Nomal);
        // The dot is hidden at once on click and stays hidden until the next WeChat_BtnState event
        // recomputes it.
        m_weChatReminder.SetActive(false);
    }
    /// <summary>
    /// 微信活动按钮状态
    /// </summary>
    void WeChatBtnState()
    {
        FWeChatData helper = SingleInstance<FollowManager>.instance.WeChatData;
        // Null data hides both. Otherwise the button shows unless the state is Cant, and the dot
        // shows unless it is Yet.
        m_weChatBtn.SetActive(helper != null && helper.WeChatState != FollowWeChatState_Type.Cant);
        m_weChatReminder.SetActive(helper != null && helper.WeChatState != FollowWeChatState_Type.Yet);
        m_grid3.repositionNow = true;
    }

    public void WorldBossBtnCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        SingleInstance<UIManager>.instance.OpenUI<UIWorldBoss>(PanelShowStyle.CenterScaleBigNomal);
        ChildObjClose();
    }

    public void HighAwardsBtnCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        SingleInstance<UIManager>.instance.OpenUI<UIHighAwards>(PanelShowStyle.CenterScaleBigNomal);
    }
    /// <summary>
    /// 高额奖励活动按钮状态
    /// </summary>
    void HighAwardReminder()
    {
        // Without a state list the method returns and leaves the dot as it was.
        if (SingleInstance<HighAwardsManager>.instance.stateList == null)
        {
            return;
        }

        // m_day counts from 1, so day 1 reads index 0. Index 7 is also read below, so the list
        // needs at least eight entries.
        HighAwardState_Type _state = SingleInstance<HighAwardsManager>.instance.stateList[SingleInstance<HighAwardsManager>.instance.m_day - 1];
        HighAwardState_Type _state1 = SingleInstance<HighAwardsManager>.instance.stateList[7];
        m_highAwardReminder.SetActive(_state != HighAwardState_Type.Yet);
    }
    void HighAwardState()
    {
        // The button is hidden when there is no activity definition, when m_day is past 7, or when
        // activity m_HighAwardActiveID is not active.
        if (SingleInstance<HighAwardsManager>.instance.a_def == null)
        {
            m_highAwardBtn.SetActive(false);
        }
        else if (SingleInstance<HighAwardsManager>.instance.m_day > 7 || !SingleInstance<ActivityManager>.Instance.JudgeSimpleActive(m_HighAwardActiveID))
        {
            m_highAwardBtn.SetActive(false);
        }
        else
        {
            // Otherwise it shows while the entry at index 6 is not Yet. The unlock animation is
            // created only when the button is shown and the control allows it.
            m_highAwardBtn.SetActive(SingleInstance<HighAwardsManager>.instance.stateList[6] != HighAwardState_Type.Yet);
            bool showlockanim = SingleInstance<HighAwardsManager>.instance.stateList[6] != HighAwardState_Type.Yet;
            if (UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.JudgeCanPlayAni(m_HighAwardActiveID))
            {
                if (showlockanim)
                    new UnLockAnimation(m_highAwardBtn, m_HighAwardActiveID, null);
            }
        }

        // Both grids are marked for repositioning on every path, because the button may have been
        // shown or hidden.
        m_grid.repositionNow = true;
        m_grid33.repositionNow = true;
    }

    private void Ref()
    {
        HighAwardState();
    }

    /// <summary>
    /// 折扣商城
    /// </summary>
    public void DiscountBtnCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        c2gs_discount_shop_op helper = new c2gs_discount_shop_op();
        helper.type = 1;        //类型 1表示打开折扣商城
        SingleInstance<MapServer>.instance.Send(helper, GameCode.cmd_c2gs_discount_shop_op);
    }

    public void ScoreBtnCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        SingleInstance<UIManager>.instance.OpenUI<UIIntegralturntable>(PanelShowStyle.UpToSlide);
    }
    /// <summary>
    /// 按钮
    /// </summary>
    public void ButtonOnClick()
    {
        // Shows the localized string 950182 through the NewMessage event and opens nothing.
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(950182));
    }
    /// <summary>
    /// 日常目标
    /// </summary>
    public void DailyOnClick()
    {
        SingleInstance<UIManager>.instance.ClearState();
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        SingleInstance<UIManager>.instance.OpenUI<UIDaily>(PanelShowStyle.CenterScaleBigNomal);
        ChildObjClose();
    }
    //关闭活动收缩列表child位置参数
    private void ChildObjClose()
    {
        if (m_adj != null)
        {
            m_adj.Close(m_childObj, false);
        }
    }

    public void ChangeStrongOnClick()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        // The static row and start indices must be set before OpenUI so the panel reads them when
        // it opens.
        UIStrong.m_rowIndex = 1;
        UIStrong.m_startIndex = 2;
        SingleInstance<UIManager>.instance.OpenUI<UIStrong>(PanelShowStyle.CenterScaleBigNomal);//直接打开不用关闭其它界面
    }
    private void SetStrongEff()
    {
        // The strengthen effect follows whether any world boss is alive.
        bool a = SingleInstance<WorldBossManager>.instance.HavBossAlive();
        m_strEff.SetActive(a);
    }

    public void HdBtnCallBack()
    {
        if (m_adj != null)
        {
            // The arrow is turned only when m_adj exists. PlayTween is passed as the callback for
            // the opened list.
            m_direction.localRotation = Quaternion.Euler(0, 0, 180);
            m_adj.Open(m_childObj, PlayTween);
        }
        StopTimerFunc();
    }

    public void GuildBossCallBack()
    {
        // Raises BottomBtns with false and a callback. The callback opens UIGuild and sends it the
        // command "3".
        SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, () =>
        {
            SingleInstance<UIManager>.instance.OpenUI<UIGuild>(PanelShowStyle.CenterScaleBigNomal).SetCommand("3");
        });
    }

    /// <summary>
    /// 打开沙城Ui
    /// </summary>
    public void OpenShabakeCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        // While the Guild function is locked the sound still plays but nothing opens.
        if (SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Guild_Fun))
        {
            SingleInstance<UIManager>.instance.OpenUI<UISandcastleControll>(PanelShowStyle.CenterScaleBigNomal);
        }
    }
    /// <summary>
    /// Fades every given sprite over eight frames with the list's buttons disabled, then re-enables
    /// them. With m_toggle false it fades out, otherwise in.
    /// </summary>
    IEnumerator TweenAlpha(UISprite[] sprite)
    {
        UIButton[] button = m_tweenObj.GetComponentsInChildren<UIButton>(true);
        for (int length = 0; length < button.Length; length++)
        {
            button[length].enabled = false;
        }
        float a = !m_toggle ? 1f : 0;
        float delta = !m_toggle ? -0.125f : 0.125f;
        // Fading out from 1 in steps of -0.125 gives 0.875, 0.75, and so on down to 0 on the
        // eighth frame.
        for (int i = 0; i < 8; i++)
        {
            a += delta;
            for (int j = 0; j < sprite.Length; j++)
            {
                sprite[j].alpha = a;
            }
            yield return 0;
        }
        // The end value is written again outright, 0 for a fade-out and 1 for a fade-in, so the
        // check below compares against a literal.
        a = !m_toggle ? 0 : 1f;
        for (int i = 0; i < sprite.Length; i++)
        {
            sprite[i].alpha = a;
        }
        // After a fade-out the list and tween objects are deactivated, the arrow reset and the
        // list closed through m_adj.
        if (a == 0)
        {
            m_childObj.SetActive(false);
            m_tweenObj.SetActive(false);
            m_direction.localRotation = Quaternion.identity;
            if (m_adj != null)
            {
                m_adj.Close(m_childObj, false);
            }
        }
        for (int length = 0; length < button.Length; length++)
        {
            button[length].enabled = true;
        }
    }
    public void PlayTween(GameObject sender)
    {
        // Ignored while the guide is running, so the guide cannot have the list closed under it.
        if (UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
        {
            return;
        }
        if (m_adj != null)
        {
            m_direction.localRotation = Quaternion.identity;
            // Closes with true, unlike ChildObjClose which passes false.
            m_adj.Close(m_childObj, true);
        }
    }

    /// <summary>
    /// 日常活动
    /// </summary>
    public void LimitTimeOnClick()
    {
        SingleInstance<UIManager>.instance.ClearState();
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        // ClearState runs before an activity is chosen, and the list is collapsed afterwards.
        SeleteOpenActivity();
        ChildObjClose();
    }

    /// <summary>
    /// 限时活动打开前选择打开指定活动
    /// </summary>
    private void SeleteOpenActivity()
    {
        // The first daily activity whose state is Open is jumped to directly. With an empty list
        // or none open, UIDailyActivity is opened over UIMain.
        List<ActivityDataBase> _activityDataBases = SingleInstance<ActivityManager>.instance.GetTabActivity(ActivityTab_Type.DailyActivity);
        foreach (var item in _activityDataBases)
        {
            if (item.state == ActivityState_Type.Open)
            {
                SingleInstance<ActivityManager>.instance.SkipToDailyActivity(item);
                return;
            }
        }
        SingleInstance<UIManager>.instance.Open<UIDailyActivity, UIMain>(false, false, PanelShowStyle.CenterScaleBigNomal);
    }

    public void CopyMap()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        // Unlocked if either copy-map function is open. Otherwise the hint depends on camp: camp 2
        // names CopyMap_Fun, camp 1 names CopyMap2_Fun, and any other camp gets an OK-only hint
        // from entry 900387.
        if (SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.CopyMap_Fun)
            || SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.CopyMap2_Fun))
        {
            SingleInstance<UIManager>.instance.OpenUI<UICopy>(PanelShowStyle.CenterScaleBigNomal);
            m_transcriptReminder.SetActive(false);
            ChildObjClose();
        }
        else if (SingleInstance<GameGlobalData>.instance.playerData.m_info.m_camp == 2)
        {
            SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.CopyMap_Fun);
        }
        else if (SingleInstance<GameGlobalData>.instance.playerData.m_info.m_camp == 1)
        {
            SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.CopyMap2_Fun);
        }
        else
        {
            UIHelper.ShowHintOnlyOK(SingleInstance<LanguageManager>.instance.GetValueById(900387));
        }
        BeginTimerFunc();
    }

    /// <summary>
    /// 战斗系统
    /// </summary>
    public void Fight()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        // Opens the arena only when Fight_Fun is unlocked, otherwise shows the task that unlocks
        // it.
        if (SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Fight_Fun))
        {
            SingleInstance<UIManager>.instance.OpenUI<UIArena>(PanelShowStyle.CenterScaleBigNomal);
            ChildObjClose();
        }
        else
        {
            SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.Fight_Fun);
        }
        BeginTimerFunc();
    }

    /// <summary>
    /// 战塔
    /// </summary>
    public void FightTower()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        if (SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Tower_Fun))
        {
            // ClearState runs only in the unlocked branch, right before UIEndlessPurgatory is
            // opened over UIMain.
            SingleInstance<UIManager>.instance.ClearState();
            SingleInstance<UIManager>.instance.Open<UIEndlessPurgatory, UIMain>(false, false, PanelShowStyle.CenterScaleBigNomal);
            ChildObjClose();
        }
        else
        {
            SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.Tower_Fun);
        }
        BeginTimerFunc();
    }

    /// <summary>
    /// 打开签到界面
    /// </summary>
    public void SignInOnClick()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        SingleInstance<UIManager>.instance.OpenUI<UISignIn>(PanelShowStyle.CenterScaleBigNomal);
        ChildObjClose();
        BeginTimerFunc();
    }

    /// <summary>
    /// 签到提醒
    /// </summary>
    /// <param name="reminder"></param>
    private void SignInReminder(bool reminder)
    {
        // Null-safe, and SetActive is called only when the state really changes. UIMainReminderRef
        // ends up raised twice, once through ActivityReminder and once directly.
        if (m_signInReminder != null && m_signInReminder.activeSelf != reminder)
        {
            m_signInReminder.SetActive(reminder);
        }
        ActivityReminder(reminder);
        SingleInstance<UIEventManager>.Instance.OnEvent(UIEventEnum.UIMainReminderRef);
    }

    /// <summary>
    /// 奖励活动提醒
    /// </summary>
    /// <param name="activityId"></param>
    private void RewardActivityReminder(int activityId)
    {
        bool reminder = false;
        // The activityId argument is ignored. The first reward activity with a reminder sets the
        // flag, and empty data leaves it false so the dot hides.
        foreach (var item in SingleInstance<ActivityManager>.instance.data.Values)
        {
            if (item.tabType == ActivityTab_Type.RewardActivity && item.reminder)
            {
                reminder = item.reminder;
                break;
            }
        }
        if (m_rewardActivityReminder != null && m_rewardActivityReminder.activeSelf != reminder)
        {
            m_rewardActivityReminder.SetActive(reminder);
        }
        SingleInstance<UIEventManager>.Instance.OnEvent(UIEventEnum.UIMainReminderRef);
    }

    /// <summary>
    /// 限时活动提醒
    /// </summary>
    /// <param name="activityId"></param>
    private void LimitTimeActivityReminder(int activityId)
    {
        bool reminder = false;
        // Same scan as RewardActivityReminder, but for the limit-time tab.
        foreach (var item in SingleInstance<ActivityManager>.instance.data.Values)
        {
            if (item.tabType == ActivityTab_Type.LimitTimeActivity && item.reminder)
            {
                reminder = item.reminder;
                break;
            }
        }
        if (m_limitTimeActivityReminder != null && m_limitTimeActivityReminder.activeSelf != reminder)
        {
            m_limitTimeActivityReminder.SetActive(reminder);
        }
        SingleInstance<UIEventManager>.Instance.OnEvent(UIEventEnum.UIMainReminderRef);
    }

    /// <summary>
    /// 日常活动提醒
    /// </summary>
    /// <param name="activityId"></param>
    private void DailyActivityReminder(int activityId)
    {
        bool reminder = false;
        // Same scan for the daily tab. This one also goes through ActivityReminder, like the
        // sign-in handler.
        foreach (var item in SingleInstance<ActivityManager>.instance.data.Values)
        {
            if (item.tabType == ActivityTab_Type.DailyActivity && item.reminder)
            {
                reminder = item.reminder;
                break;
            }
        }
        if (m_dailyActivityReminder != null && m_dailyActivityReminder.activeSelf != reminder)
        {
            m_dailyActivityReminder.SetActive(reminder);
        }
        ActivityReminder(reminder);
        SingleInstance<UIEventManager>.Instance.OnEvent(UIEventEnum.UIMainReminderRef);
    }

    /// <summary>
    /// 无尽炼狱提醒
    /// </summary>
    /// <param name="reminder"></param>
    private void PurgatoryReminder(bool reminder)
    {
        // While the tower function is locked the reminder is forced to false, whatever the caller
        // passed.
        reminder = !SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Tower_Fun) ? false : reminder;
        if (m_endlessPurgatory != null && m_endlessPurgatory.activeSelf != reminder)
        {
            m_endlessPurgatory.SetActive(reminder);
        }
        ActivityReminder(reminder);
        SingleInstance<UIEventManager>.Instance.OnEvent(UIEventEnum.UIMainReminderRef);
    }

    /// <summary>
    /// 世界boss征伐提醒
    /// </summary>
    /// <param name="remider"></param>
    private void WorldBossReminder(bool remider)
    {
        // The argument is overwritten, so the boss manager alone decides the dot.
        remider = SingleInstance<WorldBossManager>.instance.HavBossAlive();
        m_worldBoss.SetActive(remider);
        ActivityReminder(remider);
        SingleInstance<UIEventManager>.Instance.OnEvent(UIEventEnum.UIMainReminderRef);
    }

    /// <summary>
    /// The flag is not read. Every call only raises UIMainReminderRef.
    /// </summary>
    private void ActivityReminder(bool reminder = false)
    {
        SingleInstance<UIEventManager>.Instance.OnEvent(UIEventEnum.UIMainReminderRef);
    }

    /// <summary>
    /// 每日目标提醒
    /// </summary>
    private void DailyGoalsReminder(bool reminder = false)
    {
        // m_livenessAward is a bit mask with bit m_id set once that goal is claimed. For example,
        // mask 5 (binary 101) and id 1 give (5>>1)&1 = 0, so the goal is unclaimed and reminds if
        // its m_liveness, say 40, is at most m_livenessNow, say 60.
        foreach (var livenessInfoData in SingleInstance<DailyManager>.instance.m_livenessList.Values)
        {
            if (((SingleInstance<DailyManager>.instance.m_livenessAward >> livenessInfoData.m_def.m_id) & 0x01) != 1)
            {
                if (livenessInfoData.m_def.m_liveness <= SingleInstance<DailyManager>.instance.m_livenessNow)
                {
                    reminder = true;
                    break;
                }
            }
        }
        // A true argument from the event stays true even when no goal qualifies, since the loop
        // only ever sets it to true.
        if (m_dailygoalsReminder != null && m_dailygoalsReminder.activeSelf != reminder)
        {
            m_dailygoalsReminder.SetActive(reminder);
        }
        ActivityReminder(reminder);
        SingleInstance<UIEventManager>.Instance.OnEvent(UIEventEnum.UIMainReminderRef);
    }

    public void BossOnClick()
    {
    }

    /// <summary>
    /// 异界之地
    /// </summary>
    public void DreamlandOnClick()
    {
        // Same unlock pattern as Fight, using DreamLand_Fun.
        if (SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.DreamLand_Fun))
        {
            SingleInstance<UIManager>.instance.OpenUI<UIDreamland>(PanelShowStyle.CenterScaleBigNomal);
            ChildObjClose();
        }
        else
        {
            SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.DreamLand_Fun);
        }
        BeginTimerFunc();
    }

    public void PrerogativeCopyOnClick()
    {
        // Opens with no unlock check and no sound, unlike the other entries.
        SingleInstance<UIManager>.instance.OpenUI<UIPrerogativeCopy>(PanelShowStyle.CenterScaleBigNomal);
        ChildObjClose();
        BeginTimerFunc();
    }

    public void ResFindOnClick()
    {
        SingleInstance<UIManager>.instance.OpenUI<UIResFindBack>(PanelShowStyle.Nomal);
        ChildObjClose();
    }

    private void ResObjRef()
    {
        // The entry button and its red dot both show only while the resource find-back list is
        // non-empty.
        resFindObj.SetActive(SingleInstance<ResFindBackData>.instance.m_list.Count > 0);
        resRed.SetActive(SingleInstance<ResFindBackData>.instance.m_list.Count > 0);
    }

    private void RightOpenHandler()
    {
        // Only expands: when the group is already open, the event does nothing.
        if (m_is)
        {
            OpenBtnCallBack(mSender);
        }
    }

    private void ArenaReminder()
    {
        // The arena dot needs Degree above zero and Fight_Fun unlocked.
        bool reminder = SingleInstance<UArenaData>.instance.Degree > 0
                        && SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Fight_Fun);
        m_arenaReminder.SetActive(reminder);
        SingleInstance<UIEventManager>.Instance.OnEvent(UIEventEnum.UIMainReminderRef);
    }

    /// <summary>
    /// 竞技场倒计时
    /// </summary>
    /// <param name="b">倒计时是否为零</param>
    /// <param name="IsFight">倒计时为零前是否点击战斗按钮</param>
    private void ArenaTopRightTimeOut(bool b, bool IsFight)
    {
        Obj.SetActive(b);
        // DailyActivityRef is raised between the two SetActive calls, after Obj has already
        // changed.
        SingleInstance<UIEventManager>.Instance.OnEvent(UIEventEnum.DailyActivityRef);
        Buttons.SetActive(b);
        // The same flag is stored in GameGlobalData.isEnterBoss.
        SingleInstance<GameGlobalData>.instance.isEnterBoss = b;
        m_grid3.Reposition();
        // TimeOutTest acts only when b is false, so the countdown starts only when the timer
        // reached zero after a fight click.
        if (IsFight) // 如果外界点击了战斗，才需要重置战斗
        {
            TimeOutTest(b);
        }
    }

    /// <summary>
    /// 竞技场倒计时方法
    /// </summary>
    private void TimeOutTest(bool b)
    {
        if (b == false)
        {
            TimeOut.gameObject.SetActive(true);
            // The particle gets a ParticleRenderQueue if it lacks one. It is parented under
            // TimeOut at local zero so it shows inside the countdown holder.
            doudou = SingleInstance<EffectManager>.instance.Play<ParticleSystemBase>("ui_zhandoudaojishi", 1);
            var scale = doudou.gameObject.GetComponent<ParticleRenderQueue>();
            if (scale == null)
            {
                scale = doudou.gameObject.AddComponent<ParticleRenderQueue>();
            }
            doudou.transform.parent = TimeOut.transform;
            doudou.transform.localPosition = Vector3.zero;
            if (active == false)
            {
                SingleInstance<UIManager>.instance.CloseAllUI();
            }
            // The coroutine starts before AutoRemoveActive, and it reads doudou each frame.
            this.StartCoroutine(WaitForParticleBeginFight());
            doudou.AutoRemoveActive();
        }
    }

    IEnumerator WaitForParticleBeginFight()
    {
        while (true)
        {
            yield return null;
            // Polls once per frame until the particle exists and has children. It then plays sound
            // 4015 and waits for the length reported by ParticleSystemLength.
            if (doudou != null && doudou.transform.childCount != 0)
            {
                AudioPlayHelper.PlaySFX(4015);
                yield return new WaitForSeconds(SingleInstance<Helpers>.instance.ParticleSystemLength(doudou.transform));
                TimeOut.gameObject.SetActive(false);
                // Auto-fight starts only on a FightLand map. In every case TimeOut is hidden and
                // doudou cleared before the coroutine ends.
                if (SceneHelper.s_currentMapType == CommonEnum.Map_Type.FightLand)
                {
                    SingleInstance<Helpers>.instance.IsBeginFight = true;
                    SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(true, 150);
                }
                doudou = null;
                yield break;
            }
        }
    }

    /// <summary>
    /// 当没有活动存在时，隐藏差异按钮
    /// </summary>
    /// <param name="activityID"></param>
    private void RewardActivityOnOff(int activityID)
    {
        // Each tab's button is the parent of its reminder dot, and it is hidden when that tab has
        // no activities. The ID is ignored.
        List<ActivityDataBase> datas = SingleInstance<ActivityManager>.instance.GetTabActivity(ActivityTab_Type.RewardActivity);
        m_rewardActivityReminder.transform.parent.gameObject.SetActive(datas.Count > 0);
        datas = SingleInstance<ActivityManager>.instance.GetTabActivity(ActivityTab_Type.LimitTimeActivity);
        m_limitTimeActivityReminder.transform.parent.gameObject.SetActive(datas.Count > 0);
        m_grid.repositionNow = true;
    }
    /// <summary>
    /// 沙城状态
    /// </summary>
    private void SandStatePush()
    {
        // The Guild_Fun unlock state is copied both into Helpers.SandState and into the sand-city
        // button's visibility.
        if (SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Guild_Fun))
        {
            SingleInstance<Helpers>.instance.SandState = true;
            m_sandBtn.SetActive(true);
        }
        else
        {
            SingleInstance<Helpers>.instance.SandState = false;
            m_sandBtn.SetActive(false);
        }
    }
}
