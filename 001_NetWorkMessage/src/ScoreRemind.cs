/*
 * Shows or hides the score button and its reminder marker in response to UI events. Awake
 * subscribes three handlers to UIEventManager and OnDestroy removes the same three. Start applies
 * the current open flag and reminder state once. The button is shown only when the open flag, the
 * activity check for ID 5 and the VIP limit all pass.
 */
using UnityEngine;
using UnityCommon.SingleInstance;
using SingleInstance;

public class ScoreRemind:MonoBehaviour
{
    const int       m_activeID = 5;
    [SerializeField]
    protected GameObject    m_Remind;
    [SerializeField]
    protected UIGrid        m_Grid;

    bool state;

    void Awake()
    {
        SingleInstance<UIEventManager>.instance.AddEvent<bool>(UIEventEnum.ScoreOpenClose, ScoreBtnState);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.ScoreRemind,RemindState);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.FunctionLimitRef,Ref);
    }

    void Start()
    {
        ScoreBtnState(SingleInstance<IntegralDataMgr>.instance.BScoreIsOpen);
        RemindState();
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<bool>(UIEventEnum.ScoreOpenClose, ScoreBtnState);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.ScoreRemind, RemindState);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.FunctionLimitRef, Ref);
    }

    void ScoreBtnState(bool state)
    {
        // Any failed check forces false; e.g. the open flag is true but the VIP limit fails, so
        // the button is hidden.
        state = ActivityManager.Instance.JudgeSimpleActive(m_activeID)? state : false;
        state = ActivityManager.instance.VipLevleLimit(ActivityManager.instance.GetActivity(Activity_Type.IntegralScore)) ? state : false;
        // The unlock animation starts only when it can play and the button will be shown.
        if (UnLockAnimationControl.instance.JudgeCanPlayAni(m_activeID))
        {
            if(state)
            {
                new UnLockAnimation(gameObject, m_activeID, null);
            }   
        }
        
        gameObject.SetActive(state);
        // Showing or hiding the button changes the grid's children, so the grid is flagged to lay
        // them out again.
        m_Grid.repositionNow = true;
        this.state = state;
    }

    void Ref() 
    {
        // Reads the open flag from IntegralDataMgr instead of an event argument, then applies the
        // same checks as ScoreBtnState.
        state = ActivityManager.Instance.JudgeSimpleActive(m_activeID) && SingleInstance<IntegralDataMgr>.instance.BScoreIsOpen;
        state = ActivityManager.instance.VipLevleLimit(ActivityManager.instance.GetActivity(Activity_Type.IntegralScore)) && state;

        if (UnLockAnimationControl.instance.JudgeCanPlayAni(m_activeID) && state)
        {
            new UnLockAnimation(gameObject, m_activeID, null);
        }

        gameObject.SetActive(state);
        m_Grid.repositionNow = true;
    }

    void RemindState()
    {
        // The marker is shown when either flag is true.
        m_Remind.SetActive(SingleInstance<IntegralDataMgr>.instance.CanScore || SingleInstance<IntegralDataMgr>.instance.CanByScoreItem);
    }
}
