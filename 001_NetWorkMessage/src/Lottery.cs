/*
 * Lottery entry widget that shows or hides itself according to the state of activity 9. While it
 * is visible, it keeps a label on either an open text or a minutes-and-seconds countdown. Awake
 * subscribes ActivityNotice to the will-open, open and close events, and Ref to the function-limit
 * refresh. Start runs the same check once, and OnDestroy removes all four handlers. ActivityNotice
 * sets visibility and clears the label's jump flag, and Update then redraws the label every frame
 * from the static m_data state.
 */
using UnityEngine;
using SingleInstance;

public class Lottery : MonoBehaviour 
{
    //活动ID
    private const int m_activeID = 9;

    //直接className到Inspector面板该GameObject所有子物体拖上去
    [SerializeField]
    UIGrid m_grid;

    //第X天转盘倒计时显示
    [SerializeField]
    UIJumpLabel m_time;

    //图片切换
    [SerializeField]
    SpriteArray m_array;

    //该活动数据
    public static ActivityDataBase m_data;

	// Use this for initialization
    void Awake()
    {
        //即将开启
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.LotteryWillOpen, ActivityNotice);

        //开启
        SingleInstance< UIEventManager>.instance.AddEvent(UIEventEnum.LotteryOpen, ActivityNotice);

        //关闭
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.LotteryClose, ActivityNotice);

        //首次登陆拿功能开放后，刷新
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.FunctionLimitRef, Ref); 
    }
    /// <summary>
    /// Running the check here makes the widget correct before any event arrives.
    /// </summary>
    void Start() 
    { 
        //检测该活动是否开启，进行判断显示，并自动排序
        ActivityNotice();
    }
    void Ref()
    {
        ActivityNotice();
    }
    void OnDestroy()
    {
        //即将开启
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.LotteryWillOpen, ActivityNotice);

        //开启
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.LotteryOpen, ActivityNotice);

        //关闭
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.LotteryClose, ActivityNotice);

        //首次登陆拿功能开放后，刷新
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.FunctionLimitRef, Ref); 
    }
    /// <summary>
    /// The handlers stay registered until OnDestroy, so these events can still reactivate the
    /// object after this method has hidden it.
    /// </summary>
    void ActivityNotice()
    { 
        //本地通知  //检测该活动总状态，不开启则不显示
        if (SingleInstance<ActivityManager>.Instance.JudgeSimpleActive(m_activeID) == false)
        {
            this.gameObject.SetActive(false);
            return;
        }

        //临时记录状态
        bool isOpen = SingleInstance<ActivityManager>.instance.VipLevleLimit(m_data);
        // The unlock animation plays only when the VIP check passes and the animation controller
        // allows it for this activity ID.
        if (isOpen == true && UnityCommon.SingleInstance.MonoSingleInstanceDontDestroy<UnLockAnimationControl>.instance.JudgeCanPlayAni(m_activeID))
        {
            //解锁ani
            new UnLockAnimation(gameObject, m_activeID, null);
        }
        this.gameObject.SetActive(isOpen);
        // Clearing bJump lets Update write the open text again on the next frame in which the
        // state is Open.
        m_time.bJump = false;
        //重排
        m_grid.repositionNow = true;
    }

    void Update()
    {
        if (m_data != null)
        {
            switch (m_data.state)
            {
                case ActivityState_Type.Open:
                    if (m_time.bJump == false)
                    {
                        m_time.SetText(Helpers.Language(10066), true);
                    }
                    break;
                case ActivityState_Type.Close:
                    DailyActivityDataBase data = m_data as DailyActivityDataBase;
                    // A non-daily activity counts as start time 0, so the difference is negative
                    // and clamps to 0. Example: start time 12125 and server time 12000 leave 125
                    // seconds, shown as 2 and 5.
                    int second = (data == null ? 0 :data.startTime) - (int)Helpers.serverTime;
                    second = second <= 0 ? 0 : second;
                    // The literal "/n" in the localized text becomes a real newline after
                    // formatting.
                    string text = string.Format(Helpers.Language(900238), (int)(second / 60), (int)(second % 60)).Replace(@"/n", "\n");
                    m_time.SetText(text, false);
                    break;
            }
        }
    }

    public void ButtonOnClick()
    {
        // Only the Open state opens the lottery panel with the command "open:!". Any other state
        // posts a NewMessage event with a localized text instead.
        if (m_data.state == ActivityState_Type.Open)
        {
            //开奖 //发送开启数据
            SingleInstance<UIManager>.instance.OpenUI<UILottery>(PanelShowStyle.Nomal).SetCommand("open:!");
        }
        else
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language((900246)));
            return;
        }
    }
}
