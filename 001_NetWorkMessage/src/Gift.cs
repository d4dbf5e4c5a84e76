/*
 * Fills the gift popup for a login or level gift activity. It refreshes on every GiftShow event,
 * and on LoginGiftStateChange only while active. Refresh picks the current prize, restarts the
 * RefreshPrize coroutine, sets the login texts and labels the button by prize state. The button
 * claims the prize with c2gs_get_active_award when the bag has room, then stays disabled until the
 * next refresh.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Gift : MonoBehaviour
{
    #region Init

    [SerializeField]
    private GameObject m_loginTitle;
    [SerializeField]
    private GameObject m_levelTitle;
    [SerializeField]
    private UILabel m_tips;
    [SerializeField]
    private UILabel m_content;
    [SerializeField]
    private GameObject m_child;
    [SerializeField]
    private UIGrid m_grid;
    [SerializeField]
    private List<Prop> m_prop;
    [SerializeField]
    private UIButton m_button;
    [SerializeField]
    private UILabel m_rewardText;

    /// <summary>
    /// Not cleared at the start of Refresh, so an empty prize list keeps the prize chosen by an
    /// earlier refresh.
    /// </summary>
    private PrizeData m_prizeData;
    private RewardActivityDataBase m_activityData;
    #endregion
    #region System
    private void Awake()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.GiftShow, Init);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.LoginGiftStateChange, ChangeState);
    }
    private void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.GiftShow, Init);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.LoginGiftStateChange, ChangeState);
    }
    #endregion
    #region Init
    private void Init()
    {
        Refresh();
    }
    private void ChangeState()
    {
        if (gameObject.activeInHierarchy)
        {
            Refresh();
        }
    }
    private void Refresh()
    {
        // The activity shown is the one named by ActivityManager.giftType.
        m_activityData = SingleInstance.SingleInstance<ActivityManager>.instance.GetActivity(SingleInstance.SingleInstance<ActivityManager>.instance.giftType) as RewardActivityDataBase;
        if (m_activityData != null)
        {
            for (int i = 0; i < m_activityData.prize.Count; i++)
            {
                // Picks the first prize that is not yet claimed, or the last prize when all are
                // claimed. States [Yet, Can, Not] pick index 1; [Yet, Yet] pick index 1, which
                // then shows as claimed.
                if (m_activityData.prize[i].prizeState != ActivityPrizeState_Type.Yet || i + 1 == m_activityData.prize.Count)
                {
                    m_prizeData = m_activityData.prize[i];
                    break;
                }
            }
            StopCoroutine("RefreshPrize");
            StartCoroutine("RefreshPrize");
            // Only LoginGift sets titles and texts; LevelGift leaves the previous ones in place.
            switch ((Activity_Type)m_activityData.type)
            {
                case Activity_Type.LoginGift:
                    m_loginTitle.SetActive(true);
                    m_levelTitle.SetActive(false);
                    LoginGiftActivityData data = m_activityData as LoginGiftActivityData;
                    m_tips.text = string.Format(data.content, data.loginNum);
                    m_content.text = string.Format(m_prizeData.conditionDes, m_prizeData.condition);
                    break;
                case Activity_Type.LevelGift:
                    break;
            }
            if (m_prizeData != null)
            {
                // The button is re-enabled on every refresh; only the Yet state disables it again.
                m_button.isEnabled = true;
                switch ((ActivityPrizeState_Type)m_prizeData.prizeState)
                {
                    case ActivityPrizeState_Type.Not:
                        m_rewardText.text = Helpers.Language(10070);
                        break;
                    case ActivityPrizeState_Type.Can:
                        m_rewardText.text = Helpers.Language(80034);
                        break;
                    case ActivityPrizeState_Type.Yet:
                        m_rewardText.text = Helpers.Language(70131);
                        m_button.isEnabled = false;
                        break;
                }
            }
        }
    }
    #endregion
    private IEnumerator RefreshPrize()
    {
        if (m_prizeData != null)
        {
            // The container is hidden while props fill one per frame, then the grid is
            // repositioned and shown.
            m_child.SetActive(false);
            Helpers.Constitute<Prop>(ref m_prop, m_prizeData.props.Count, false);
            for (int i = 0; i < m_prop.Count; i++)
            {
                yield return 0;
                if (i < m_prizeData.props.Count)
                {
                    m_prop[i].Set(m_prizeData.props[i]);
                }
                else
                {
                    m_prop[i].Reset();
                }
            }
            m_grid.Reposition();
            m_child.SetActive(true);
        }
    }
    #region Button
    public void ButtonOnClick()
    {
        if (m_activityData != null && m_prizeData != null)
        {
            switch ((ActivityPrizeState_Type)m_prizeData.prizeState)
            {
                case ActivityPrizeState_Type.Not:
                    // While the prize is not yet claimable, the button just closes the gift popup.
                    ExitOnClick();
                    break;
                case ActivityPrizeState_Type.Can:
                    // When BagIsFull reports a full bag, nothing is sent from here.
                    if (!Helpers.BagIsFull(m_prizeData.props, true))
                    {
                        ProtoNetWorkMessage.c2gs_get_active_award msg = new ProtoNetWorkMessage.c2gs_get_active_award();
                        msg.id = m_activityData.id;
                        msg.order = m_prizeData.prizeIndex;
                        SingleInstance.SingleInstance<MapServer>.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_get_active_award);
                        // Disabled to stop repeat claims; the next Refresh re-enables it.
                        m_button.isEnabled = false;
                    }
                    break;
            }
        }
    }
    public void ExitOnClick()
    {
        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIGift>(PanelShowStyle.Nomal);
    }
    #endregion
}
