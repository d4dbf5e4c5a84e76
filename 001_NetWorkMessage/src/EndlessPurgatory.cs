/*
 * Runs the two-tab trial panel: the personal tab pages through layers held by the
 * EndlessPurgatoryManager singleton, and the team tab is delegated to a TeamEndlessPurgatory
 * child. The manager's layer field is the layer being viewed, and it is shared state. Init, the
 * previous and next buttons and SweepsSuccess change it, and Refresh reads it to fill every
 * personal-tab label. Button handlers check local state, then either show a UICommonHint dialog or
 * send a request through MapServer. Results come back as UIEventManager events, subscribed in
 * Awake, and those handlers redraw the affected labels.
 */
using UnityEngine;
using SingleInstance;

public class EndlessPurgatory : MonoBehaviour {

    [SerializeField]
    private UILabel m_layerNumber;     //第几层：xx层
    [SerializeField]
    private UILabel m_bossName;        //boss名称
    [SerializeField]
    private UILabel m_bossLevel;       //boss等级：xx阶
    [SerializeField]
    private UILabel m_fightingText;    //建议战力tips
    [SerializeField]
    private UILabel m_tickets;         //拥有xx幻境令牌
    [SerializeField]
    private UILabel m_fightingLabel;   //战力建议
    [SerializeField]
    private UILabel m_reward;          //奖励tips
    [SerializeField]
    private UILabel m_ruleText;        //规则tips
    [SerializeField]
    private UILabel m_ruleLabel;       //规则
    [SerializeField]
    private UILabel m_plusText;        //可提升tips
    [SerializeField]
    private UILabel m_plusLabel;       //可提升加成
    [SerializeField]
    private UILabel m_spend;           //花费
    [SerializeField]
    private UILabel m_sureSpend;       //花费按钮
    [SerializeField]
    private UILabel m_historyMaxLayerText;  //历史最高层数tips
    [SerializeField]
    private UILabel m_historyMaxLayerLabel; //历史记录
    [SerializeField]
    private UILabel m_currentLayerText;     //当前开启层数tips
    [SerializeField]
    private UILabel m_currentLayerLabel;    //当前开启层数
    [SerializeField]
    private UILabel m_surplusText;     //剩余挑战次数tips
    [SerializeField]
    private UILabel m_surplusLabel;    //剩余挑战次数
    [SerializeField]
    private UILabel m_sweeps;          //扫荡
    [SerializeField]
    private UILabel m_dekaron;         //挑战
    [SerializeField]
    private UIButton m_sureBuyButton;  //购买加成按钮
    [SerializeField]
    private GameObject m_last;         //上一页按钮
    [SerializeField]
    private GameObject m_next;         //下一页按钮
    [SerializeField]
    private UIButton m_sweepsButton;   //扫荡按钮
    [SerializeField]
    private UIButton m_dekaronButton;  //挑战按钮
    [SerializeField]
    private Prop[] m_prop;             //奖励
    [SerializeField]
    private UIGrid m_grid;             //奖励grid
    [SerializeField]
    private UISprite m_sprite;         //立绘
    [SerializeField]
    private GameObject m_pass;         //通关标签


    /// <summary>
    /// Personal tab button; it is disabled while its tab is selected, so the selected tab cannot be
    /// clicked again.
    /// </summary>
    [SerializeField]
    private UIButton m_normalButton;
    [SerializeField]
    private UILabel m_normalButtonLabel;
    [SerializeField]
    private GameObject m_normalContent;

    /// <summary>
    /// Team tab button; NormalPurgatoryOnClick and TeamPurgatoryOnClick toggle it opposite to the
    /// personal tab button.
    /// </summary>
    [SerializeField]
    private UIButton m_teamButton;
    [SerializeField]
    private UILabel m_teamButtonLabel;
    /// <summary>
    /// Team tab content; it is shown and hidden through its own Show and Hide instead of SetActive.
    /// </summary>
    [SerializeField]
    private TeamEndlessPurgatory m_teamContent;

    [SerializeField]
    private UnityEngine.Color m_normalColor = Color.white;
    [SerializeField]
    private UnityEngine.Color m_disabledColor = Color.white;
    void Awake()
    {
        // The handlers are registered in Awake and removed with the same delegates in OnDestroy,
        // so the two lists must stay paired when events are added or removed.
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.PurgatoryInit, Init);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.PurgatoryPlusSuccess, PlusSuccess);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.PurgatoryPlusFail, PlusFail);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.PurgatoryBuyTimeSuccess, BuyTimeSuccess);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.PurgatoryBuyTimeFail, BuyTimeFail);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.PurgatorySweepSuccess, SweepsSuccess);
        SingleInstance<UIEventManager>.instance.AddEvent<bool>(UIEventEnum.PurgatoryReset, PurgatoryReset);
    }

    void Start()
    {
        m_fightingText.text = Helpers.Language(10034);
        // Puts the value label just right of its tips label by adding the tips label's localSize
        // width along x; the same pattern follows for the plus, history, current-layer and surplus
        // labels.
        m_fightingLabel.transform.localPosition = m_fightingText.transform.localPosition + m_fightingText.localSize.x * Vector3.right;
        m_reward.text = Helpers.Language(10036);
        m_ruleText.text = Helpers.Language(10031);
        m_ruleLabel.text = Helpers.Language(10032);
        // Turns literal "/n" markers in the localized rule text into real line breaks.
        m_ruleLabel.text = m_ruleLabel.text.Replace("/n", "\n");
        m_plusText.text = Helpers.Language(10028);
        m_plusLabel.transform.localPosition = m_plusText.transform.localPosition + m_plusText.localSize.x * Vector3.right;
        m_sureSpend.text = Helpers.Language(10030);
        m_historyMaxLayerText.text = Helpers.Language(10026);
        m_historyMaxLayerLabel.transform.localPosition = m_historyMaxLayerText.transform.localPosition + m_historyMaxLayerText.localSize.x * Vector3.right;
        m_currentLayerText.text = Helpers.Language(10040);
        m_currentLayerLabel.transform.localPosition = m_currentLayerText.transform.localPosition + m_currentLayerText.localSize.x * Vector3.right;
        m_surplusText.text = Helpers.Language(10037);
        m_surplusLabel.transform.localPosition = m_surplusText.transform.localPosition + m_surplusText.localSize.x * Vector3.right;
        // Uses the same test as the reset branch of SweepsOnClick, so the button text switches in
        // exactly the case where a click sends a reset instead of a sweep; for example maxLayer 20
        // and currentLayer 21 pick the second text. Refresh recomputes this later.
        m_sweeps.text = SingleInstance<EndlessPurgatoryManager>.instance.maxLayer <= 0 || SingleInstance<EndlessPurgatoryManager>.instance.currentLayer <= SingleInstance<EndlessPurgatoryManager>.instance.maxLayer ? Helpers.Language(10038) : Helpers.Language(10203);
        m_dekaron.text = Helpers.Language(10039);

        m_normalButtonLabel.text = Helpers.Language(360009);

        m_teamButtonLabel.text = Helpers.Language(360001);
    }

    void OnDestroy()
    {
        // Removes every handler that Awake added.
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.PurgatoryInit, Init);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.PurgatoryPlusSuccess, PlusSuccess);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.PurgatoryPlusFail, PlusFail);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.PurgatoryBuyTimeSuccess, BuyTimeSuccess);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.PurgatoryBuyTimeFail, BuyTimeFail);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.PurgatorySweepSuccess, SweepsSuccess);
        SingleInstance<UIEventManager>.instance.RemoveEvent<bool>(UIEventEnum.PurgatoryReset, PurgatoryReset);
    }

    void Init()
    {
        // Chooses the starting tab from the manager's purgatoryType.
        switch (SingleInstance<EndlessPurgatoryManager>.instance.purgatoryType)
        {
            case Purgatory_Type.Normal:
                {
                    // Clamps the viewed layer to min(currentLayer, layers); for example
                    // currentLayer 31 with layers 30 views layer 30.
                    SingleInstance<EndlessPurgatoryManager>.instance.layer = SingleInstance<EndlessPurgatoryManager>.instance.currentLayer >= SingleInstance<EndlessPurgatoryManager>.instance.layers ? SingleInstance<EndlessPurgatoryManager>.instance.layers : SingleInstance<EndlessPurgatoryManager>.instance.currentLayer;
                    NormalPurgatoryOnClick();
                }
                break;
            case Purgatory_Type.Team:
                {
                    TeamPurgatoryOnClick();
                }
                break;
            default:
                break;
        }
        // Resets the type after dispatch, so a later Init opens the personal tab unless something
        // sets Team again first.
        SingleInstance<EndlessPurgatoryManager>.instance.purgatoryType = Purgatory_Type.Normal;
    }

    //个人试炼
    public void NormalPurgatoryOnClick()
    {
        // Disables the selected tab's button, then restyles its label and calls MakePixelPerfect
        // on the child sprite so the tab matches its new state; the other tab gets the opposite
        // treatment below.
        m_normalButton.isEnabled = false;
        SingleInstance<Helpers>.instance.SetLableAttribute(m_normalButtonLabel, LabelStyle.TopTabSelect, 0);
        UISprite tabSprite = m_normalButton.GetComponentInChildren<UISprite>();
        if (null != tabSprite)
        {
            tabSprite.MakePixelPerfect();
        }
        m_normalContent.SetActive(true);
        // Fills the personal content from the manager before the team content is hidden.
        Refresh();

        m_teamButton.isEnabled = true;
        SingleInstance<Helpers>.instance.SetLableAttribute(m_teamButtonLabel, LabelStyle.TopTabUnSelect, 0);
        tabSprite = m_teamButton.GetComponentInChildren<UISprite>();
        if (null != tabSprite)
        {
            tabSprite.MakePixelPerfect();
        }
        m_teamContent.Hide();
    }

    //组队试炼
    public void TeamPurgatoryOnClick()
    {
        // The tab switches only when the team function is unlocked; otherwise the tabs stay as
        // they are and the unlock requirement is shown instead.
        if (SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Team_Tower_Fun))
        {
            m_normalButton.isEnabled = true;
            SingleInstance<Helpers>.instance.SetLableAttribute(m_normalButtonLabel, LabelStyle.TopTabUnSelect, 0);
            UISprite tabSprite = m_normalButton.GetComponentInChildren<UISprite>();
            if (null != tabSprite)
            {
                tabSprite.MakePixelPerfect();
            }
            m_normalContent.SetActive(false);
            m_teamButton.isEnabled = false;
            SingleInstance<Helpers>.instance.SetLableAttribute(m_teamButtonLabel, LabelStyle.TopTabSelect, 0);
            tabSprite = m_teamButton.GetComponentInChildren<UISprite>();
            if (null != tabSprite)
            {
                tabSprite.MakePixelPerfect();
            }
            m_teamContent.Show();

        }
        else
        {
            SingleInstance<UnlockFunctionManager>.instance.ShowUnlockTaskName(CommonEnum.Function_Type.Team_Tower_Fun);
        }
    }

    private void Refresh()
    {
        // The previous button shows only above layer 1 and the next button only below the last
        // layer; at layer 1 of 30, previous is hidden and next is shown.
        m_last.SetActive(SingleInstance<EndlessPurgatoryManager>.instance.layer > 1);
        m_next.SetActive(SingleInstance<EndlessPurgatoryManager>.instance.layer < SingleInstance<EndlessPurgatoryManager>.instance.layers);

        // If the manager has no data for the layer, only the ticket and sweep texts below are
        // updated and the layer details keep their old values.
        EndlessPurgatoryData data = SingleInstance<EndlessPurgatoryManager>.instance.Get(SingleInstance<EndlessPurgatoryManager>.instance.layer);
        if (data != null)
        {
            m_sprite.spriteName = data.sprite;
            // The pass tag shows for every layer up to the highest layer recorded.
            m_pass.SetActive(SingleInstance<EndlessPurgatoryManager>.instance.layer <= SingleInstance<EndlessPurgatoryManager>.instance.maxLayer);
            m_layerNumber.text = string.Format(Helpers.Language(10027), data.purgatoryLayer);
            m_bossName.text = data.bossName;
            m_bossLevel.text = string.Format(Helpers.Language(10035), data.bossLevel);
            m_fightingLabel.text = data.fighting.ToString();
            // Fills the reward slots in order and resets the slots beyond data.prop.Count; if
            // data.prop holds more rewards than there are slots, the extra rewards are not shown.
            for (int i = 0; i < m_prop.Length; i++)
            {
                if (i < data.prop.Count)
                {
                    m_prop[i].Set(data.prop[i]);
                }
                else
                {
                    m_prop[i].Reset();
                }
            }
            // Re-lays out the reward grid after the slots have been set or reset.
            m_grid.Reposition();

            m_plusLabel.text = string.Format(Helpers.Language(10029), SingleInstance<EndlessPurgatoryManager>.instance.plus);
            m_spend.text = SingleInstance<EndlessPurgatoryManager>.instance.cost.ToString();
            m_historyMaxLayerLabel.text = string.Format(Helpers.Language(10033), SingleInstance<EndlessPurgatoryManager>.instance.maxLayer);
            // Shows the open layer with the same clamp as Init, so it never exceeds layers.
            m_currentLayerLabel.text = string.Format(Helpers.Language(10033), SingleInstance<EndlessPurgatoryManager>.instance.currentLayer >= SingleInstance<EndlessPurgatoryManager>.instance.layers ? SingleInstance<EndlessPurgatoryManager>.instance.layers : SingleInstance<EndlessPurgatoryManager>.instance.currentLayer);
            m_surplusLabel.text = SingleInstance<EndlessPurgatoryManager>.instance.surplus.ToString();
        }

        m_tickets.text = string.Format(Helpers.Language(Define.ID_EndlessPurgatory_Ticket_Numver), UIHelper.SetStrColor(20000202, 1));
        // Recomputes the sweep/reset button text from the current layer state, using the same test
        // as in Start.
        m_sweeps.text = SingleInstance<EndlessPurgatoryManager>.instance.maxLayer <= 0 || SingleInstance<EndlessPurgatoryManager>.instance.currentLayer <= SingleInstance<EndlessPurgatoryManager>.instance.maxLayer ? Helpers.Language(10038) : Helpers.Language(10203);
    }

    /// <summary>
    /// Updates the plus and cost labels from the manager and re-enables the buy button that
    /// SureSpendOnClick disabled when it sent the promote request.
    /// </summary>
    private void PlusSuccess()
    {
        m_plusLabel.text = string.Format(Helpers.Language(10029), SingleInstance<EndlessPurgatoryManager>.instance.plus);
        m_spend.text = SingleInstance<EndlessPurgatoryManager>.instance.cost.ToString();
        m_sureBuyButton.isEnabled = true;
    }

    private void SweepsSuccess()
    {
        // Moves the view to the current layer without the clamp that Init applies, then redraws.
        SingleInstance<EndlessPurgatoryManager>.instance.layer = SingleInstance<EndlessPurgatoryManager>.instance.currentLayer;
        Refresh();
    }

    private void PlusFail()
    {
        // Re-enables the buy button after a failed promote, so the button stays disabled only
        // while a request is pending.
        m_sureBuyButton.isEnabled = true;
    }

    private void BuyTimeSuccess()
    {
        // Only the remaining-count label changes; the rest of the page is left as it was.
        m_surplusLabel.text = SingleInstance<EndlessPurgatoryManager>.instance.surplus.ToString();
    }

    private void BuyTimeFail()
    {
        
    }

    public void LastOnClick()
    {
        // Together with the check in NextOnClick, this keeps layer within 1..layers; Refresh runs
        // even when the layer did not move.
        if (SingleInstance<EndlessPurgatoryManager>.instance.layer > 1)
        {
            SingleInstance<EndlessPurgatoryManager>.instance.layer -= 1;
        }
        Refresh();
    }

    public void NextOnClick()
    {
        if (SingleInstance<EndlessPurgatoryManager>.instance.layer < SingleInstance<EndlessPurgatoryManager>.instance.layers)
        {
            SingleInstance<EndlessPurgatoryManager>.instance.layer += 1;
        }
        Refresh();
    }

    public void SureSpendOnClick()
    {
        string content = string.Empty;
        // Three cases in order: plus already at maximum gives an information hint; gold below cost
        // gives the no-gold flow; otherwise the player is asked to confirm the price. Only m_gold
        // is checked here, not m_bindGold.
        if (SingleInstance<EndlessPurgatoryManager>.instance.isMaxPlus)
        {
            content = Helpers.Language(10042);
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.None, content, Helpers.Language(70001), delegate()
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                });
        }
        else if (Helpers.playerData.m_gold < SingleInstance<EndlessPurgatoryManager>.instance.cost)
        {
            content = Helpers.Language(100016);
            // When m_jumpUI is not 1, only a message is shown; when it is 1, the dialog's second
            // button closes the hint and this panel and opens recharge, passing this panel's type
            // name.
            if (Helpers.globalVariable.m_jumpUI != 1)
            {
                UIHelper.ShowNoGoldNotJump(false, content);
            }
            else
            {
                SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.NeedConfirm, content, Helpers.Language(70002), delegate()
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                }, 
                Helpers.Language(70339),
                delegate()
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);

                    SingleInstance<UIManager>.instance.CloseUI<UIEndlessPurgatory>(PanelShowStyle.CenterScaleBigNomal);
                    SingleInstance<Helpers>.instance.OpenRecharge(typeof(UIEndlessPurgatory).ToString());
                });
            }
        }
        else
        {
            // The confirm text shows the cost and deltaPlus; confirming sends the promote request
            // and disables the buy button until PlusSuccess or PlusFail arrives.
            content = string.Format(Helpers.Language(10041), SingleInstance<EndlessPurgatoryManager>.instance.cost, SingleInstance<EndlessPurgatoryManager>.instance.deltaPlus);
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.NeedConfirm, content, Helpers.Language(70002), delegate()
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            }, Helpers.Language(70001), delegate()
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                ProtoNetWorkMessage.c2gs_tower_promote promote = new ProtoNetWorkMessage.c2gs_tower_promote();
                SingleInstance<MapServer>.instance.Send(promote, ProtoNetWorkMessage.GameCode.cmd_c2gs_tower_promote);
                m_sureBuyButton.isEnabled = false;
            });
        }
    }

    public void SweepsOnClick()
    {
        // Checked first: when a record exists and the open layer is past it, the button acts as
        // reset and sends nothing else.
        if (SingleInstance<EndlessPurgatoryManager>.instance.maxLayer > 0 && SingleInstance<EndlessPurgatoryManager>.instance.currentLayer > SingleInstance<EndlessPurgatoryManager>.instance.maxLayer)
        {
            ProtoNetWorkMessage.c2gs_tower_reset reset = new ProtoNetWorkMessage.c2gs_tower_reset();
            SingleInstance<MapServer>.instance.Send(reset, ProtoNetWorkMessage.GameCode.cmd_c2gs_tower_reset);
        }
        else if (Helpers.playerInfo.VipLevel < SingleInstance<EndlessPurgatoryManager>.instance.sweepVipLevel && Helpers.playerInfo.m_level < SingleInstance<EndlessPurgatoryManager>.instance.sweepLevel)
        {
            SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<EndlessPurgatoryManager>.instance.sweepLevelTips);
        }
        else
        {
            if (SingleInstance<EndlessPurgatoryManager>.instance.surplus > 0)
            {
                // Even with attempts left, the sweep request is sent only while the open layer is
                // at or below the highest layer recorded.
                if (SingleInstance<EndlessPurgatoryManager>.instance.currentLayer <= SingleInstance<EndlessPurgatoryManager>.instance.maxLayer)
                {
                    ProtoNetWorkMessage.c2gs_tower_sweep sweep = new ProtoNetWorkMessage.c2gs_tower_sweep();
                    SingleInstance<MapServer>.instance.Send(sweep, ProtoNetWorkMessage.GameCode.cmd_c2gs_tower_sweep);
                }
                else
                {
                    SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(400025));
                }
            }
            else
            {
                // With no attempts left, the buy flow is tried in order: if the player holds the
                // counted item, confirm sends the buy request; then the buy limit is checked, then
                // gold, then a priced confirmation. DekaronOnClick repeats this chain, so changes
                // must be made in both places.
                string content = string.Empty;
                if (UIHelper.GetItemNumber(20000202) > 0)
                {
                    content = Helpers.Language(40047);
                    SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.NeedConfirm, content, Helpers.Language(70002), delegate()
                    {
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    }, Helpers.Language(70001), delegate()
                    {
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                        ProtoNetWorkMessage.c2gs_buy_copy_map_cd reset = new ProtoNetWorkMessage.c2gs_buy_copy_map_cd();
                        SingleInstance<MapServer>.instance.Send(reset, ProtoNetWorkMessage.GameCode.cmd_c2gs_buy_copy_map_cd);
                    });
                }
                else if (SingleInstance<EndlessPurgatoryManager>.instance.currentBuyTime >= SingleInstance<EndlessPurgatoryManager>.instance.currentBuyMaxTime)
                {
                    content = Helpers.Language(10045);
                    SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.None, content, Helpers.Language(70001), delegate()
                    {
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    });
                }
                else if (Helpers.playerData.m_gold < SingleInstance<EndlessPurgatoryManager>.instance.currentBuySpend && Helpers.playerData.m_bindGold < SingleInstance<EndlessPurgatoryManager>.instance.currentBuySpend)
                {
                    content = Helpers.Language(100016);
                    if (Helpers.globalVariable.m_jumpUI != 1)
                    {
                        UIHelper.ShowNoGoldNotJump(false, content);
                    }
                    else
                    {
                        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.NeedConfirm, content, Helpers.Language(70002), delegate()
                        {
                            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                        }, 
                        Helpers.Language(70339),
                        delegate()
                        {
                            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);

                            SingleInstance<UIManager>.instance.CloseUI<UIEndlessPurgatory>(PanelShowStyle.CenterScaleBigNomal);
                            SingleInstance<Helpers>.instance.OpenRecharge(typeof(UIEndlessPurgatory).ToString());
                        });
                    }
                }
                else
                {
                    // The arguments are the price, 1, VIP level, buys left (for example 5 max
                    // minus 2 used gives 3) and the bound-gold price.
                    content = string.Format(Helpers.Language(10043), SingleInstance<EndlessPurgatoryManager>.instance.currentBuySpend, 1, Helpers.playerData.VipLevel, SingleInstance<EndlessPurgatoryManager>.instance.currentBuyMaxTime - SingleInstance<EndlessPurgatoryManager>.instance.currentBuyTime, SingleInstance<EndlessPurgatoryManager>.instance.currentBindBuySpend);
                    SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.NeedConfirm, content, Helpers.Language(70002), delegate()
                    {
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    }, Helpers.Language(70001), delegate()
                    {
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                        ProtoNetWorkMessage.c2gs_buy_copy_map_cd reset = new ProtoNetWorkMessage.c2gs_buy_copy_map_cd();
                        SingleInstance<MapServer>.instance.Send(reset, ProtoNetWorkMessage.GameCode.cmd_c2gs_buy_copy_map_cd);
                    });
                }
            }
        }
    }

    public void DekaronOnClick()
    {
        // Entering needs an attempt left and an open layer within the total layers; unlike the
        // sweep, this does not compare against maxLayer.
        if (SingleInstance<EndlessPurgatoryManager>.instance.surplus > 0)
        {
            if (SingleInstance<EndlessPurgatoryManager>.instance.currentLayer <= SingleInstance<EndlessPurgatoryManager>.instance.layers)
            {
                // Starts auto fighting, then sends the pre-enter request for the open layer's map
                // with enter_type 1.
                SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(true, 15f);
                ProtoNetWorkMessage.c2gs_pre_enter_copy_map pre_Enter = new ProtoNetWorkMessage.c2gs_pre_enter_copy_map();
                pre_Enter.copy_id = SingleInstance<EndlessPurgatoryManager>.instance.currentLayerMapId;
                pre_Enter.enter_type = 1;
                SingleInstance<MapServer>.instance.Send(pre_Enter, ProtoNetWorkMessage.GameCode.cmd_c2gs_pre_enter_copy_map);

                // Closes this panel, then stores the manager's current layer data in
                // CurrentPurgatoryData.
                ExitOnClick();
                SingleInstance<CurrentPurgatoryData>.instance.Set(SingleInstance<EndlessPurgatoryManager>.instance.current);
            }
            else
            {
                SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(401056));
            }
        }
        else
        {
            string content = string.Empty;
            // The no-attempts flow here is the same chain as in SweepsOnClick.
            if (UIHelper.GetItemNumber(20000202) > 0)
            {
                content = Helpers.Language(40047);
                SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.NeedConfirm, content, Helpers.Language(70002), delegate()
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                }, Helpers.Language(70001), delegate()
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    ProtoNetWorkMessage.c2gs_buy_copy_map_cd buy = new ProtoNetWorkMessage.c2gs_buy_copy_map_cd();
                    SingleInstance<MapServer>.instance.Send(buy, ProtoNetWorkMessage.GameCode.cmd_c2gs_buy_copy_map_cd);
                });

            }
            else if (SingleInstance<EndlessPurgatoryManager>.instance.currentBuyTime >= SingleInstance<EndlessPurgatoryManager>.instance.currentBuyMaxTime)
            {
                content = Helpers.Language(10045);
                SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.None, content, Helpers.Language(70001), delegate()
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                });
            }
            else if (Helpers.playerData.m_gold < SingleInstance<EndlessPurgatoryManager>.instance.currentBuySpend && Helpers.playerData.m_bindGold < SingleInstance<EndlessPurgatoryManager>.instance.currentBuySpend)
            {
                content = Helpers.Language(100016);
                if (Helpers.globalVariable.m_jumpUI != 1)
                {
                    UIHelper.ShowNoGoldNotJump(false, content);
                }
                else
                {
                    SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.NeedConfirm, content, Helpers.Language(70002), delegate()
                    {
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    }, 
                    Helpers.Language(70339),
                    delegate()
                    {
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);

                        SingleInstance<UIManager>.instance.CloseUI<UIEndlessPurgatory>(PanelShowStyle.CenterScaleBigNomal);
                        SingleInstance<Helpers>.instance.OpenRecharge(typeof(UIEndlessPurgatory).ToString());
                    });
                }
            }
            else
            {
                // The arguments are the same as the priced confirmation in SweepsOnClick.
                content = string.Format(Helpers.Language(10043), SingleInstance<EndlessPurgatoryManager>.instance.currentBuySpend, 1, Helpers.playerData.VipLevel, SingleInstance<EndlessPurgatoryManager>.instance.currentBuyMaxTime - SingleInstance<EndlessPurgatoryManager>.instance.currentBuyTime, SingleInstance<EndlessPurgatoryManager>.instance.currentBindBuySpend);
                SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.NeedConfirm, content, Helpers.Language(70002), delegate()
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                }, Helpers.Language(70001), delegate()
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    ProtoNetWorkMessage.c2gs_buy_copy_map_cd buy = new ProtoNetWorkMessage.c2gs_buy_copy_map_cd();
                    SingleInstance<MapServer>.instance.Send(buy, ProtoNetWorkMessage.GameCode.cmd_c2gs_buy_copy_map_cd);
                });
            }
        }
    }

    void PurgatoryReset(bool result)
    {
        // Re-runs Init only while the personal content is active in the hierarchy; when the team
        // tab is showing, the reset event leaves the panel unchanged.
        if (m_normalContent.activeInHierarchy)
        {
            Init();
        }
    }

    public void ExitOnClick()
    {
        // Closes this panel; DekaronOnClick also calls this after sending the enter request.
        SingleInstance<UIManager>.instance.Close<UIEndlessPurgatory>(PanelShowStyle.CenterScaleBigNomal);
    }

}
