/*
 * Decides whether the login-gift entry is visible: it must have a claimable prize in the LoginGift
 * activity and pass the simple-active check for id 28. The check runs on Start and on two UI
 * events, and the grid is told to reposition after each run.
 */
using UnityCommon.SingleInstance;
using UnityEngine;

/// <summary>
/// 登录奖励
/// </summary>
public class LoginGift : MonoBehaviour
{
    private const int m_activeID = 28;
    [SerializeField] private UIGrid m_grid;
    PrizeData m_data;
    /// <summary>
    /// The handlers are registered here and removed only in OnDestroy, so they stay subscribed
    /// while the object is hidden, and a later event can show it again.
    /// </summary>
    void Awake()
    {
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.LoginGiftStateChange, ChangeState);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.FunctionLimitRef, Ref);
    }
    void Start()
    {
        UpdatePrizeData();
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.LoginGiftStateChange, ChangeState);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.FunctionLimitRef, Ref);
    }

    private void UpdatePrizeData()
    {
        m_data = null;
        LoginGiftActivityData data = SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.LoginGift) as LoginGiftActivityData;
        // m_data ends up as the first prize in the Can state, or null when the activity is
        // missing, not shown, or has nothing claimable.
        if (null != data && data.isShow)
        {
            for (int i = 0; i < data.prize.Count; i++)
            {
                if (data.prize[i].prizeState == ActivityPrizeState_Type.Can)
                {
                    m_data = data.prize[i];
                    break;
                }
            }
        }
        // When this check fails, the entry is hidden whatever m_data holds, and no unlock
        // animation is started.
        if (!SingleInstance<ActivityManager>.Instance.JudgeSimpleActive(m_activeID))
        {
            this.gameObject.SetActive(false);
            m_grid.repositionNow = true;
            return;
        }
        if (UnLockAnimationControl.instance.JudgeCanPlayAni(m_activeID) && m_data != null)
        {
            new UnLockAnimation(this.gameObject, m_activeID, null);
        }
        // The entry is visible only while a claimable prize exists.
        gameObject.SetActive(!(m_data == null));
        m_grid.repositionNow = true;
    }
	
	private void ChangeState()
	{
        UpdatePrizeData();
	}

    private void Ref()
    {
        UpdatePrizeData();
    }

    public void ButtonOnClick()
    {
        SingleInstance<ActivityManager>.instance.SkipToGiftActivity(Activity_Type.LoginGift);
    }
}
