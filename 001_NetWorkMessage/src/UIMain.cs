/*
 * The main HUD panel. Start subscribes to find-way and progress events and loads the "UIMain"
 * resource. The load callback looks up each HUD section under the instantiated "UIMain(Clone)"
 * child and caches its component. Hide and Show toggle the head info and top-right buttons once
 * m_setOver is true. OnDestroy unsubscribes and destroys every cached section.
 */
using UnityEngine;
using UnityCommon;
using UnityCommon.DebugTools;
using Ixlarel.Asset.ResLoad;

public class UIMain : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    #region 变量
    /// <summary>
    /// Cached HUD sections, filled only by InitmeshOver after the resource loads; until then they
    /// are null.
    /// </summary>
    private ControlKey m_controlKey;
    private MainHeadInfo m_mainHeadInfo;
    private MinChat m_minChat;
    private MinExp m_minExp;
    private MinMap m_minMap;
    private MinMissionParty m_minMissionParty;
    private OtherHeadInfo m_otherHeadInfo;
    private MainPlayerProperty m_property;
    private RightButton m_rightButton;
    private SkillButton m_skillButton;
    private TopRightButtons m_topRightButtons;
    private BottomButton m_bottomButton;
    private MinHpMp m_minHpMp;
    private ButtomTips m_bottomRe;
    private VoiceQuickButtons m_voiceButtons;

    /// <summary>
    /// Root of the instantiated resource. m_find and m_autoFight are kept as plain GameObjects, not
    /// components.
    /// </summary>
    private Transform m_clone;
    private GameObject m_find;
    private GameObject m_autoFight;
    #endregion

    #region 事件处理
    public override UIAnchorEnum SetAnchor()
    {
        return base.SetAnchor();
    }

    void Start()
    {
        UIEventManager.instance.AddEvent<bool>(UIEventEnum.FindWayShow, SetFindWay);
        UIEventManager.instance.AddEvent<System.Action, string, float>(UIEventEnum.ProgressPlay, PlayProgress);
        UIEventManager.instance.AddEvent(UIEventEnum.ProgressClose, CloseProgress);

        name = "UIMain";
        // InitmeshOver receives the load result; when it is false, nothing is cached.
        InitResource("UIMain", InitmeshOver);
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<bool>(UIEventEnum.FindWayShow, SetFindWay);
        UIEventManager.instance.RemoveEvent<System.Action, string, float>(UIEventEnum.ProgressPlay, PlayProgress);
        UIEventManager.instance.RemoveEvent(UIEventEnum.ProgressClose, CloseProgress);

        // Every cached field is dereferenced here, so each must have been filled by InitmeshOver.
        Destroy(m_controlKey.gameObject);
        Destroy(m_mainHeadInfo.gameObject);
        Destroy(m_minChat.gameObject);
        Destroy(m_minExp.gameObject);
        Destroy(m_minMap.gameObject);
        Destroy(m_minMissionParty.gameObject);
        Destroy(m_otherHeadInfo.gameObject);
        Destroy(m_rightButton.gameObject);
        Destroy(m_topRightButtons.gameObject);
        Destroy(m_skillButton.gameObject);
        Destroy(m_find);
        Destroy(m_autoFight);
        Destroy(m_bottomButton.gameObject);
        Destroy(m_minHpMp.gameObject);
        Destroy(m_bottomRe.gameObject);
        Destroy(m_voiceButtons.gameObject);
        Destroy(m_property.gameObject);
    }

    void InitmeshOver(bool b)
    {
        if (b)
        {
            try
            {
                // FindChild returns null for a missing name, so the following GetComponent call
                // throws. The catch only logs it: fields assigned before that point keep their
                // values, and later ones stay null.
                m_clone = transform.FindChild("UIMain(Clone)");
                m_controlKey = m_clone.FindChild("Control").GetComponent<ControlKey>();
                m_mainHeadInfo = m_clone.FindChild("HeadInfo").GetComponent<MainHeadInfo>();
                m_minChat = m_clone.FindChild("MinChat").GetComponent<MinChat>();
                m_minExp = m_clone.FindChild("Exp").GetComponent<MinExp>();
                m_minMap = m_clone.FindChild("Map").GetComponent<MinMap>();
                m_property = m_clone.FindChild("property").GetComponent<MainPlayerProperty>();
                m_minMissionParty = m_clone.FindChild("Mission_Party").GetComponent<MinMissionParty>();
                m_otherHeadInfo = m_clone.FindChild("OtherHeadInfo").GetComponent<OtherHeadInfo>();
                m_rightButton = m_clone.FindChild("RightButtons").GetComponent<RightButton>();
                m_skillButton = m_clone.FindChild("SkillButtons").GetComponent<SkillButton>();
                m_topRightButtons = m_clone.FindChild("TopRightButtons").GetComponent<TopRightButtons>();
                m_find = m_clone.FindChild("FindWay").gameObject;
                m_bottomButton = m_clone.FindChild("BottomBtn").GetComponent<BottomButton>();
                m_minHpMp = m_clone.FindChild("HpMp").GetComponent<MinHpMp>();
                m_bottomRe = m_clone.FindChild("BottomInfoTips").GetComponent<ButtomTips>();
                m_autoFight = m_clone.FindChild("AutoFight").gameObject;
                m_voiceButtons = m_clone.FindChild("VoiceButtons").GetComponent<VoiceQuickButtons>();
            }
            catch (System.Exception e)
            {
                DebugHelper.LogError(DebugTypeEnum.Orange, string.Format("UIMain init error: {0}", e.Message), true);
            }
        }
    }

    void SetFindWay(bool b)
    {
        // Runs on FindWayShow. m_find is null until the resource has loaded.
        m_find.SetActive(b);
    }

    // The common progress bar runs for the time with the title; the action follows only a full bar.
    void PlayProgress(System.Action action, string title, float time)
    {
        CommonProgressControl.instance.ProgressActive(time, title, (ok) => { if (ok) action(); });
    }

    // A running bar is broken off (auto pick stopped): its action does not follow.
    void CloseProgress()
    {
        // Bebreak is called only while a bar is active, so closing with no bar running does
        // nothing.
        if (CommonProgressControl.instance.progressActive)
            CommonProgressControl.instance.Bebreak();
    }
    #endregion

    public void SetExpJoin(bool b)
    {
        // Unity's null check skips the call while the exp section is not yet cached.
        if (m_minExp)
            m_minExp.JoinIn(b);
    }

    public override void Hide()
    {
        base.Hide();
        // Before loading finishes only the base hides. The head info and top-right buttons are
        // toggled once m_setOver is true.
        if (m_setOver)
        {
            m_mainHeadInfo.gameObject.SetActive(false);
            m_topRightButtons.gameObject.SetActive(false);
        }
    }

    public override void Show()
    {
        base.Show();
        // Mirrors Hide, re-enabling the same two sections.
        if (m_setOver)
        {
            m_topRightButtons.gameObject.SetActive(true);
            m_mainHeadInfo.gameObject.SetActive(true);
        }
    }
}
