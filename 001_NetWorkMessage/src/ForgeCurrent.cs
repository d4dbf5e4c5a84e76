/*
 * Drives the forge window's seven tabs: intensify, baptize, inlay, compound, medal, recast and
 * star-up. Button clicks and OpenThisPanel both go through SetFlag. SetFlag checks that the tab's
 * function is unlocked, hides every panel, raises the recover events, then shows the chosen panel
 * and sets its title and help id. ChooseBut moves the selected-frame highlight to the chosen tab.
 * Start subscribes four reminder handlers to UIEventManager and runs each once so the badges match
 * the current equipment data, and OnDestroy removes the same handlers.
 */
using UnityEngine;
using UnitySteer;
using System;
using CoreGame;
using SingleInstance;

/// <summary>
/// 装备铸造页
/// 装备铸造宝石合成，装备铸造
/// </summary>
public class ForgeCurrent : MonoBehaviour
{
    private const string Back_choose = "1fra_mingchenkuang1";
    private const string Back_nochoose = "1fra_mingchenkuang2";
    private const string lock_nochoose = "1fra_landiandikuang";
    private const string lock_choose = "1icon_landian";
    private const string Intensify = "icon_zhuangbeiqianghua";
    private const string Baptize = "icon_zhuangbeixilian";
    private const string Inlay = "icon_baoshixiangqian";
    private const string Compount = "icon_baoshihecheng";
    private const string Medal = "icon_xunzhangshengjie";
    private const string Recost = "icon_zhuangbeichongzhu";
    private const string StartUp = "icon_zhuangbeishengxi";
	
	[SerializeField]
    protected GameObject IntensifyBtn;       // 强化按钮
    [SerializeField]
    protected GameObject BaptizeBtn;         // 洗练按钮
    [SerializeField]
    protected GameObject InlayBtn;           // 镶嵌按钮
    [SerializeField]
    protected GameObject CompountBtn;        // 合成按钮
    [SerializeField]
    protected GameObject MedalBtn;           // 勋章按钮
    [SerializeField]
    protected GameObject RecostBtn;          // 重铸按钮
    [SerializeField]
    protected GameObject StartUpBtn;         // 升星按钮

    [SerializeField]
    protected GameObject IntensifyPanel;     // 强化页面             // 界面
    [SerializeField]
    protected GameObject BaptizePanel;       // 洗练                 // 界面
    [SerializeField]
    protected GameObject InlayPanel;         // 镶嵌                 // 界面
    [SerializeField]
    protected GameObject CompountPanel;      // 合成                 // 界面
    [SerializeField]
    protected GameObject MedalPanel;         // 勋章                 // 界面
    [SerializeField]
    protected GameObject RecostPanel;        // 重铸                 // 界面
    [SerializeField]
    protected GameObject StartUpPanel;       // 升星                 // 界面

    /// <summary>
    /// Indexed in parallel with ButtonChooseObj by tab id in ChooseBut: 0 intensify, 1 baptize, 2
    /// inlay, 3 compound, 4 medal, 5 recast, 6 star-up. Both arrays need at least seven entries in
    /// this order.
    /// </summary>
    [SerializeField]
    protected GameObject[] ButtonNoChooseObj;       // 没有选中的底框
    [SerializeField]
    protected GameObject[] ButtonChooseObj;         // 选中后的底框

    [SerializeField]
    protected UILabel Tiatle;                // 界面标题

	[SerializeField]
	private GameObject m_helpObj;
	[SerializeField]
	private GameObject m_MedalhelpObj;

    [SerializeField]
    GameObject RuleTipsObj;
    [SerializeField]
    UILabel RuleTipsDes;                     // 规则说明
    /// <summary>
    /// Index of the tab whose frames are currently highlighted. It starts at 0, so the first
    /// ChooseBut call resets tab 0's frames whichever tab is then chosen.
    /// </summary>
    private int m_chooseButId = 0;
    /// <summary>
    /// Language id that HelpButClick reads when the help button is pressed. Only the intensify,
    /// baptize, inlay, medal and star-up branches of SetFlag assign it. Opening compound or recast
    /// leaves the value from the last tab that did, or 0 before any such tab.
    /// </summary>
    private int m_helpId = 0;

    [SerializeField]
    GameObject m_IntensifyReminder;
    [SerializeField]
    GameObject m_MedalReminder;
    [SerializeField]
    GameObject m_StartUpReminder;
    [SerializeField]
    GameObject m_StoneUpReminder;
    void Start()
    {
        // All seven buttons share one handler, and SetFlag tells them apart by comparing the
        // sender with each button field.
        UIEventListener.Get(IntensifyBtn).onClick += EventCallBack;
        UIEventListener.Get(BaptizeBtn).onClick += EventCallBack;
        UIEventListener.Get(InlayBtn).onClick += EventCallBack;
        UIEventListener.Get(CompountBtn).onClick += EventCallBack;
        UIEventListener.Get(MedalBtn).onClick += EventCallBack;
        UIEventListener.Get(RecostBtn).onClick += EventCallBack;
        UIEventListener.Get(StartUpBtn).onClick += EventCallBack;

        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.IntensifyReminder, IntensifyReminder);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.MedalReminder, MedalReminder);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.StartUpReminder, StartUpReminder);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.StoneUpReminder, StoneUpReminder);
        // Each reminder runs once here because the subscriptions above only react to later events;
        // without these calls the badges would keep their prefab state until the next event.
        IntensifyReminder();
        MedalReminder();
        StartUpReminder();
        StoneUpReminder();
    }

    void OnDestroy()
    {
        // These remove exactly the handlers added in Start, so the event manager stops calling
        // methods on this destroyed component.
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.IntensifyReminder, IntensifyReminder);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.MedalReminder, MedalReminder);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.StartUpReminder, StartUpReminder);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.StoneUpReminder, StoneUpReminder);
    }

    void Update()
    {
    }

    /// <summary>
    /// 指定打开某个面板
    /// </summary>
    /// <param name="index"></param>
    public void OpenThisPanel(int index)
    {
        if (index == 1)
            SetFlag(IntensifyBtn);
        else if (index == 2)
            SetFlag(BaptizeBtn);
        else if (index == 3)
            SetFlag(InlayBtn);
        else if (index == 5)
            SetFlag(MedalBtn);
        else if (index == 6)
            SetFlag(RecostBtn);
        else if (index == 4)
            SetFlag(CompountBtn);
        else if (index == 7)
            SetFlag(StartUpBtn);
        
    }

    /// <summary>
    /// 关闭本界面
    /// </summary>
    public void Close()
    {
        // Closes the UIForge panel through UIManager, sets the root's bottom flag, and raises
        // BottomBtns with true and no callback.
        SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIForge>(PanelShowStyle.CenterScaleBigNomal);
        MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.bIsBottomFlag = true;
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, true, null);
    }

    void EventCallBack(GameObject sender)
    {
        SetFlag(sender);
    }

    /// <summary>
    /// Walks two sender chains. The first gates on unlock state and returns early after
    /// ShowUnlockTaskName when the function is locked; inlay, compound and recast all test Gem_Fun.
    /// The second builds the chosen tab. Because each chain ends in a plain else, a sender matching
    /// none of the seven buttons is gated by Medal_Fun and then opened as the recast tab.
    /// </summary>
    void SetFlag(GameObject sender)
    {
        if (sender.Equals(IntensifyBtn))
		{
            if (SingleInstance.SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Strong_Fun)==false)
			{
				SingleInstance.SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.Strong_Fun);
				return;
			}
		}
		else if (sender.Equals(BaptizeBtn))
		{
            if (SingleInstance.SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Refine_Fun)==false)
			{
				SingleInstance.SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.Refine_Fun);
				return;
			}
		}
		else if(sender.Equals(InlayBtn))
		{
            if (SingleInstance.SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Gem_Fun)==false)
            {
                SingleInstance.SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.Gem_Fun);
                return;
            }
        
        }
        else if (sender.Equals(CompountBtn))
        {
            if (SingleInstance.SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Gem_Fun) == false)
            {
                SingleInstance.SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.Gem_Fun);
                return;
            }
        }
        else if (sender.Equals(RecostBtn))
        {
            if (SingleInstance.SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Gem_Fun) == false)
            {
                SingleInstance.SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.Gem_Fun);
                return;
            }
        }
        else if (sender.Equals(StartUpBtn))
		{
            if (SingleInstance.SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Equipment_Star) == false)
            {
                SingleInstance.SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.Equipment_Star);
                return;
            }
        }
        else
        {
            // This branch is reached by MedalBtn, because every other button is matched above it.
            if (SingleInstance.SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Medal_Fun) == false)
			{
				SingleInstance.SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.Medal_Fun);
				return;
			}
		}

        // Clears every selected frame before ChooseBut turns one back on, so only one tab looks
        // selected.
        foreach (GameObject o in ButtonChooseObj)
        {
            o.SetActive(false);
        }

        IntensifyPanel.SetActive(false);
        BaptizePanel.SetActive(false);
        InlayPanel.SetActive(false);
        CompountPanel.SetActive(false);
        MedalPanel.SetActive(false);
        RecostPanel.SetActive(false);
        StartUpPanel.SetActive(false);

        // These recover events are raised on every switch, before the new panel is activated,
        // whichever tab is chosen. GemCompoundRecaver alone carries an argument, true.
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.GemInlayItemRecaver);
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.GemCompoundRecaver, true);

        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipIntensifyRecaver);
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipBaptizeRecaver);
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipRecostRecaver);
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipUpStartRecaver);

        if (sender.Equals(IntensifyBtn))
        {
            m_helpId = 990401;
            ChooseBut(0);
            Tiatle.text = Helpers.Language(40030);
            IntensifyPanel.SetActive(true);
            // The refresh event is raised after the panel has been activated.
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipIntensifyRef);
        }
        else if (sender.Equals(BaptizeBtn))
        {
            m_helpId = 990402;
            ChooseBut(1);
            Tiatle.text = Helpers.Language(40031);
            BaptizePanel.SetActive(true);
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipBaptizeRef);
        }
        else if (sender.Equals(InlayBtn))
        {
            m_helpId = 990403;
            ChooseBut(2);
            Tiatle.text = Helpers.Language(40032);
            InlayPanel.SetActive(true);
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.GemInlayEquipRef);
        }
        else if (sender.Equals(CompountBtn))
        {
            ChooseBut(3);
            Tiatle.text = Helpers.Language(40034);
            CompountPanel.SetActive(true);
        }
        else if (sender.Equals(MedalBtn))
        {
            m_helpId = 990405;
            ChooseBut(4);
            Tiatle.text = Helpers.Language(30103);
            MedalPanel.SetActive(true);
            // Needs a UIMedal component on MedalPanel; if it is missing, GetComponent returns null
            // and this call throws.
            MedalPanel.GetComponent<UIMedal>().ShowMedalPanel();
        }
        else if (sender.Equals(StartUpBtn))
        {
        m_helpId = 990404;
            ChooseBut(6);
            Tiatle.text = Helpers.Language(30410);
            StartUpPanel.SetActive(true);
        }
        else
        {
            // Reached by RecostBtn, because MedalBtn and StartUpBtn are matched earlier in this
            // chain.
            ChooseBut(5);
            Tiatle.text = Helpers.Language(40042);
            RecostPanel.SetActive(true);
        }
	}

    /// <summary>
    /// Moves the highlight. The previous tab gets its unselected frame back, then the new tab's
    /// unselected frame is hidden and its selected frame is shown. For example, going from 2 to 4
    /// turns choose[2] off, nochoose[2] on, nochoose[4] off and choose[4] on. The null check covers
    /// only the previous selected frame; the other three lookups assume entries exist.
    /// </summary>
    void ChooseBut(int id)
    {
        if (ButtonChooseObj[m_chooseButId] != null)
        {
            ButtonChooseObj[m_chooseButId].SetActive(false);
            ButtonNoChooseObj[m_chooseButId].SetActive(true);
        }
                   
        ButtonNoChooseObj[id].SetActive(false);
        m_chooseButId = id;
        ButtonChooseObj[m_chooseButId].SetActive(true);

        // The medal tab (id 4) swaps the general help button for the medal-specific one, and every
        // other tab swaps them back.
        if (id == 4)
        {
            m_helpObj.SetActive(false);
            m_MedalhelpObj.SetActive(true);
        }
        else
        {
            m_helpObj.SetActive(true);
            m_MedalhelpObj.SetActive(false);

        }
        // Closes any open rule tip so it does not keep showing the previous tab's help text.
        if (RuleTipsObj.activeSelf)
        {
            RuleTipsObj.SetActive(false);
        }
        
    }

    public void HelpButClick()
    {
        RuleTipsObj.SetActive(true);
        // Looks up the text for m_helpId and turns each literal "/n" into a real newline, so table
        // text written with "/n" shows line breaks.
        RuleTipsDes.text = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(m_helpId).Replace("/n","\n");
    }

    public void RuleTipsClose()
    {
        RuleTipsObj.SetActive(false);
    }

    /// <summary>
    /// Each reminder reads one flag from the player's equipment data, toggles its local badge, and
    /// forwards the same flag through BottomReminds with its own type so the bottom bar shows the
    /// same state.
    /// </summary>
    void IntensifyReminder()
    {
        m_IntensifyReminder.SetActive(Helpers.playerData.m_equips.HavCanIncreaseEquip);
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BottomReminds, BottomRemindType.EquipIntensify, Helpers.playerData.m_equips.HavCanIncreaseEquip);
    }

    void MedalReminder()
    {
        m_MedalReminder.SetActive(Helpers.playerData.m_equips.HavCanUpMedal);
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BottomReminds, BottomRemindType.Medal, Helpers.playerData.m_equips.HavCanUpMedal);
    }

    void StartUpReminder()
    {
        m_StartUpReminder.SetActive(Helpers.playerData.m_equips.HavCanUpStart);
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BottomReminds, BottomRemindType.EquipLStart, Helpers.playerData.m_equips.HavCanUpStart);
    }

    void StoneUpReminder()
    {
        m_StoneUpReminder.SetActive(Helpers.playerData.m_equips.HavCanUpStone);
        // The stone reminder reports under the GemUp remind type.
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BottomReminds, BottomRemindType.GemUp, Helpers.playerData.m_equips.HavCanUpStone);
    }
}
