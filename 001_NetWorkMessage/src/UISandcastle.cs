/*
 * Hosts the city-war window. Five sub-panels share this controller, which routes the four header
 * buttons to them, refreshes the reward reminder on GuildInfo pushes, and shows the main panel
 * when the window opens. Switching hides whatever curPanel references and shows the requested
 * panel; curPanel is public and is not assigned in this class.
 */
using UnityEngine;

public class UISandcastle : MonoBehaviour
{
    [SerializeField]
    protected sandmainpanel m_mainPanel;
    [SerializeField]
    protected sandguidepanel m_guildPanel;
    [SerializeField]
    protected sandrulepanel m_rulePanel;
    [SerializeField]
    protected sandhandinpanel m_handinPanel;
    [SerializeField]
    protected sandrewardpanel m_rewardPanel;
    [SerializeField]
    protected UILabel m_timeoutLabel;
    [SerializeField]
    protected GameObject m_showGuildBtn;
    [SerializeField]
    protected GameObject m_showRuleBtn;
    [SerializeField]
    protected GameObject m_toApplyBtn;
    [SerializeField]
    protected GameObject m_reWardBtn;
    [SerializeField]
    protected GameObject m_rewardRemider;
    [SerializeField]
    protected GameObject m_mobaiRemider;

    [HideInInspector]
    public sandpanelbase curPanel;

    private sandpanelbase mainPanel = null;

    void Awake()
    {
        // Subscribed in Awake, before Start wires the panels, so a reward push that arrives early
        // still updates the reminder.
        UIEventManager.instance.AddEvent(UIEventEnum.Guild_ShabakeRewardPush, RewardPushHander);
    }

    void Start()
    {
        // Each sub-panel receives this controller before any button can open it. mainPanel is
        // captured here, so RecaverMainPanel can only show the main panel after Start has run.
        m_mainPanel.OnInit(this);
        m_guildPanel.OnInit(this);
        m_rulePanel.OnInit(this);
        m_handinPanel.OnInit(this);
        m_rewardPanel.OnInit(this);
        mainPanel = m_mainPanel;

        UIEventListener.Get(m_showGuildBtn).onClick += ShowGuildHandler;
        UIEventListener.Get(m_showRuleBtn).onClick += ShowRuleHandler;
        UIEventListener.Get(m_toApplyBtn).onClick += ToApplyHandler;
        UIEventListener.Get(m_reWardBtn).onClick += RewardHandler;
    }

    void OnDestroy()
    {
        // Removes the OnShow subscription that UISandcastleControll adds to Guild_ShabakeOpen
        // after its resource loads.
        UIEventManager.instance.RemoveEvent(UIEventEnum.Guild_ShabakeOpen, OnShow);
        UIEventManager.instance.RemoveEvent(UIEventEnum.Guild_ShabakeRewardPush, RewardPushHander);

        UIEventListener.Get(m_showGuildBtn).onClick -= ShowGuildHandler;
        UIEventListener.Get(m_showRuleBtn).onClick -= ShowRuleHandler;
        UIEventListener.Get(m_toApplyBtn).onClick -= ToApplyHandler;
        UIEventListener.Get(m_reWardBtn).onClick -= RewardHandler;
    }

    /// <summary>
    /// 打开城战面板
    /// </summary>
    public void OnShow()
    {
        OpenPanel(m_mainPanel);

        // Round types 1 and 2 pick the timeout text; any other value leaves the label unchanged.
        if (GuildInfo.instance.war_round_type.Equals(1))
        {
            m_timeoutLabel.text = Helpers.instance.GetLanguageString(930231);
        }
        else if (GuildInfo.instance.war_round_type.Equals(2))
        {
            m_timeoutLabel.text = Helpers.instance.GetLanguageString(930232);
        }
        // Applies GuildInfo.CanGetReward to the reminder on every open, not only on pushes.
        RewardPushHander();
    }

    /// <summary>
    /// 关闭城战面板
    /// </summary>
    public void OnHide()
    {

    }

    /// <summary>
    /// 关闭按钮回调
    /// </summary>
    public void CloseBtnCallBack()
    {
        UIManager.instance.CloseUI<UISandcastleControll>(PanelShowStyle.CenterScaleBigNomal);
    }

    /// <summary>
    /// 打开面板
    /// </summary>
    /// <param name="_panel"></param>
    public void OpenPanel(sandpanelbase _panel)
    {
        if (curPanel != null)
        {
            curPanel.OnHide();
        }
        _panel.OnShow();
    }

    public void RecaverMainPanel()
    {
        // Works like OpenPanel but always targets the main panel captured in Start.
        if (curPanel != null)
        {
            curPanel.OnHide();
        }
        if (mainPanel != null)
        {
            mainPanel.OnShow();
        }
    }

    private void ShowGuildHandler(GameObject go)
    {
        OpenPanel(m_guildPanel);
    }

    private void ShowRuleHandler(GameObject go)
    {
        OpenPanel(m_rulePanel);
    }

    private void ToApplyHandler(GameObject go)
    {
        OpenPanel(m_handinPanel);
    }

    private void RewardHandler(GameObject go)
    {
        OpenPanel(m_rewardPanel);
    }

    private void RewardPushHander()
    {
        m_rewardRemider.SetActive(GuildInfo.instance.CanGetReward);
    }
}
