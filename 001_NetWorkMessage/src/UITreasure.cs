/*
 * Runs the treasure-hunt page. The player picks a currency and presses the once, ten or fifty draw
 * button, and the page sends a start request; the result arrives through Hunting, which sends the
 * end request and refreshes item counts. Most state lives in the TreasureHuntManager singleton
 * (prize pool, records, pending prizes, costs), which this component reads and, for pending
 * prizes, consumes. m_isHunting blocks new draws from a successful result until PrizePool runs
 * again, and while it is set every exit path sends an end request first. Settlement prizes are
 * shown one page at a time through PopProp and SettlementRecover.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CommonEnum;
using ProtoNetWorkMessage;
using Events;
using SingleInstance;
using UnityEngine;


    public class UITreasure : MonoBehaviour
    {
        /// <summary>
        /// These numeric values are sent as price_type, so renumbering them changes what the
        /// request carries.
        /// </summary>
        public enum MoneyType
        {
            Lingjade = 1,
            Diamonds = 2,
        }
        [SerializeField]
        private GameObject m_select;                            //奖品选中框    
        [SerializeField]
        private List<Prop> m_prop;                              //奖品  
        [SerializeField]
        private List<Prop> m_prize;                              //完成领取的奖励
        [SerializeField]
        private UIGrid m_prizeGrid;
        /// <summary>
        /// Every grid here is flagged for reposition whenever the prize pool is redrawn.
        /// </summary>
        [SerializeField]
        private UIGrid[] m_grids;

        [SerializeField]
        private UIButton m_onceBtn;                             //单次寻宝按钮
        [SerializeField]
        private UILabel m_onceLab;
        [SerializeField]
        private UILabel m_onceCostLab;                          //单次寻宝消耗

        [SerializeField]
        private UIButton m_tenTimesBtn;                          //10次寻宝按钮
        [SerializeField]
        private UILabel m_tenTimesLab;
        [SerializeField]
        private UILabel m_temTimesCostLab;                       //10次寻宝消耗

        [SerializeField]
        private UIButton m_fiftyTimesBtn;                        //50次寻宝按钮
        [SerializeField]
        private UILabel m_fiftyTimesLab;
        [SerializeField]
        private UILabel m_fiftyTimesCostLab;                     //50次寻宝消耗

        [SerializeField]
        private UILabel m_curGold;                               //当前拥有元宝

        [SerializeField]
        private UILabel m_curIntegrl;                            //当前拥有积分

        [SerializeField]
        private UILabel m_myCount1;                              //当前拥有猎魔令

        /// <summary>
        /// All these sprites are switched together to the icon of the currency chosen in
        /// OnToggelChange.
        /// </summary>
        [SerializeField]
        private List<UISprite> m_icon = new List<UISprite>();    //类型元宝、灵玉

        [SerializeField]
        private UILabel m_myCount2, m_myCount3;                  //兑换道具数量

        [SerializeField]
        private UILabel m_countTime;                             //寻宝倒计时

        [SerializeField]
        private UILabel m_countTime2;                            //领取倒计时    

        [SerializeField]
        private GameObject m_rewardSettlement;                   //奖励结算面板

        /// <summary>
        /// Template cloned for each new row in both record lists; clones need a UIDragScrollView
        /// component, which is wired to the grid parent's scroll view.
        /// </summary>
        [SerializeField]
        private UILabel m_huntRecord;                            //记录Lable 预设

        [SerializeField]
        private UIGrid m_perGrid;                                //寻宝记录Grid

        [SerializeField]
        private UIGrid m_allGrid;                                //全服寻宝记录Grid

        [SerializeField]
        private GameObject m_diamonds;                              //钻石
        [SerializeField]
        private UILabel m_diamondsLabel;
        [SerializeField]
        private GameObject m_lingJade;                              //灵玉
        [SerializeField]
        private UILabel m_lingJadeLabel;
        [SerializeField]
        private GameObject m_diamondGou;                            //钻石的勾
        [SerializeField]
        private GameObject m_lingjadeGou;                           //灵玉的勾
        /// <summary>
        /// Kept across Init calls, so reopening the page keeps the last chosen currency.
        /// </summary>
        private MoneyType m_selectMoneyType = MoneyType.Diamonds;   //花费的是   默认为钻石

        /// <summary>
        /// Row pools for the two record lists; rows are reused by index and only ever added, never
        /// destroyed here.
        /// </summary>
        private List<GameObject> m_perRecordList = new List<GameObject>();

        private List<GameObject> m_allREcordList = new List<GameObject>();

        /// <summary>
        /// Set in Init from ActivityManager; Update and ShowTimeDown read endTime and acquireTime
        /// from it.
        /// </summary>
        private TreasureHuntActivityData m_data;
        private bool m_isNeedReceivePrize;
        /// <summary>
        /// Set only by a successful Hunting result; cleared by PrizePool or a failed result. While
        /// true, draw buttons refuse and exit paths send an end request.
        /// </summary>
        private bool m_isHunting;
        /// <summary>
        /// The five subscriptions are mirrored one for one in OnDestroy; a handler added here but
        /// not removed there would stay registered after the page is destroyed.
        /// </summary>
        private void Awake()
        {
            //添加事件
            SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<List<PropData>>(
                UIEventEnum.TreasueHunt_PrizePoolRef, PrizePool);
            SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<int, int, bool>(
                UIEventEnum.TreasueHunt_HuntRef, Hunting);
            SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(
                UIEventEnum.TreasueHunt_RecordPersonel, PersonalRecordRef);
            SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(
                UIEventEnum.TresueHunt_RecordFullServer, FullServerRecordRef);
            SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(
                UIEventEnum.TreasueHunt_ShowPrizeRef, PopProp);
        }

        void OnDestroy()
        {
            //删除事件
            SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<List<PropData>>(
                UIEventEnum.TreasueHunt_PrizePoolRef, PrizePool);
            SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<int, int, bool>(
                UIEventEnum.TreasueHunt_HuntRef, Hunting);
            SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(
                UIEventEnum.TreasueHunt_RecordPersonel, PersonalRecordRef);
            SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(
                UIEventEnum.TresueHunt_RecordFullServer, FullServerRecordRef);
            SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(
                 UIEventEnum.TreasueHunt_ShowPrizeRef, PopProp);
        }
        /// <summary>
        /// Wires the two currency toggles, draws the pool from the manager's ShowItems and starts
        /// the countdowns. ShowTimeDown reads m_data without a null check, so Init(true) must
        /// already have set it.
        /// </summary>
        void Start()
        {
            UIEventListener.Get(m_diamonds).onClick = OnDiamonedClick;
            UIEventListener.Get(m_lingJade).onClick = OnLingJadeClick;
            m_diamondsLabel.text = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(990611);
            m_lingJadeLabel.text = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(990612);
            PrizePool(SingleInstance.SingleInstance<TreasureHuntManager>.instance.ShowItems);
            ShowTimeDown();
        }
        void Update()
        {
            // Unity's object truthiness makes a destroyed label stop the update; the remaining
            // time is recomputed from server time each frame rather than counted down locally.
            if (m_countTime && m_data != null)
            {

                m_countTime.text = TimeUtility.TimeToChineseString((int)(m_data.endTime - Helpers.serverTime));
            }
        }

        void RefCount()
        {
            // The label shows text 40000023, then CostItemNum, then how many CostItemID items the
            // player owns; with CostItemNum 1 and three owned, the tail reads ":1/3".
            m_myCount1.text = Helpers.Language(40000023) + ":"
                          + SingleInstance.SingleInstance<TreasureHuntManager>.instance.CostItemNum + "/"
                          + UIHelper.GetItemNumber(SingleInstance.SingleInstance<TreasureHuntManager>.instance.CostItemID);
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(bool b)
        {
            // Called with false, this only hides the page and refreshes nothing.
            gameObject.SetActive(b);
            if (b)
            {
                m_data = SingleInstance.SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.TreasureHunt) as TreasureHuntActivityData;
                // Only the once button is re-enabled here; OnToggelChange, called next, re-enables
                // the ten and fifty buttons.
                m_onceBtn.isEnabled = true;
                OnToggelChange(m_selectMoneyType);
                m_curGold.text = UIHelper.GetGold(true);
                PrizePool(SingleInstance.SingleInstance<TreasureHuntManager>.instance.ShowItems);
                RefCount();
            }
        }

        /// <summary>
        /// 奖池
        /// </summary>
        private void PrizePool(List<PropData> li)
        {
            // Slots beyond li's length are reset, and entries in li beyond the slot count are not
            // shown.
            for (int i = 0; i < m_prop.Count; i++)
            {
                if (i < li.Count)
                {
                    m_prop[i].Set(li[i]);
                }
                else
                {
                    m_prop[i].Reset();
                }
            }
            m_select.SetActive(false);
            m_curIntegrl.text = SingleInstance.SingleInstance<TreasureHuntManager>.instance.Integral.ToString(); //设置积分数 
            foreach (var grid in m_grids)
            {
                grid.repositionNow = true;
            }
            // A pool redraw is what ends a hunt: it clears m_isHunting, hides the settlement panel
            // and rebuilds both record lists.
            m_isHunting = false;
            m_rewardSettlement.SetActive(false);
            PersonalRecordRef();
            FullServerRecordRef();
        }


        private void TreasureHuntStart(int num)
        {
            // num is the draw count taken from BtnType or LingYuBtnType. The request is refused
            // locally when 240 minus the TreasureBag count is below num; with 235 items, a draw of
            // 10 gives 5 < 10, so only message 901559, formatted with 10, is raised.
            if (240 - SingleInstance.SingleInstance<TreasureHuntManager>.instance.TreasureBag.Count < num)
            {
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, string.Format(Helpers.Language(901559), num));
                return;
            }
            c2gs_treasure_hunt_start pb = new c2gs_treasure_hunt_start();
            pb.type = num;
            // The selected enum value, 1 or 2, becomes price_type.
            pb.price_type = (int)m_selectMoneyType;
            SingleInstance.SingleInstance<MapServer>.instance.Send(pb, GameCode.cmd_c2gs_treasure_hunt_start);
        }
        /// <summary>
        /// Result handler for a draw; itemId and itemNum are not read. A failure only clears the
        /// flag, and a success sets it and immediately sends the end request through HuntEnd.
        /// </summary>
        void Hunting(int itemId, int itemNum, bool isSuccess)
        {
            if (!isSuccess) //获奖失败就直接结束
            {
                m_isHunting = false;
                return;
            }
            m_isHunting = true;
            HuntEnd();
        }

        /// <summary>
        /// Waits one second of scaled game time, then ends the hunt the same way a successful
        /// result does.
        /// </summary>
        IEnumerator TurntableStart()
        {
            yield return new WaitForSeconds(1f);
            HuntEnd();
        }

        /// <summary>
        /// Plays a sound effect, sends an empty end request and refreshes the cost-item label;
        /// m_isHunting stays set until PrizePool runs.
        /// </summary>
        private void HuntEnd()
        {
            AudioPlayHelper.PlaySFX(4017);
            c2gs_treasure_hunt_end pb = new c2gs_treasure_hunt_end();
            SingleInstance.SingleInstance<MapServer>.instance.Send(pb, GameCode.cmd_c2gs_treasure_hunt_end);
            RefCount();
        }
        //弹出奖励
        private void PopProp()
        {
            // Consumes the manager's ShowPrizes from the front, one page of m_prize slots per
            // call. With 23 pending prizes and ten slots, the first call shows 10 and leaves 13,
            // and SettlementRecover then pages through 10 and 3.
            Helpers.Constitute(ref m_prize, 10);
            int des = SingleInstance.SingleInstance<TreasureHuntManager>.instance.ShowPrizes.Count;
            for (int i = 0; i < m_prize.Count; i++)
            {
                if (i < des)
                {
                    // Index 0 is read and removed on each pass, so the list shifts forward instead
                    // of being indexed by i.
                    m_prize[i].Set(SingleInstance.SingleInstance<TreasureHuntManager>.instance.ShowPrizes[0]);
                    SingleInstance.SingleInstance<TreasureHuntManager>.instance.ShowPrizes.RemoveAt(0);
                }
                else
                {
                    m_prize[i].Reset();
                }
            }
            m_prizeGrid.repositionNow = true;
            // Showing the settlement panel here is undone by PrizePool, which hides it again.
            m_rewardSettlement.SetActive(true);
        }
        //寻宝个人记录刷新
        private void PersonalRecordRef()
        {
            // Every pooled row is hidden first, then the first N rows get the N current records.
            // With 5 pooled rows and 8 records, 5 are reused and 3 cloned; a later refresh with 2
            // records shows two and leaves six hidden.
            foreach (var item in m_perRecordList)
            {
                item.SetActive(false);
            }

            for (int i = 0; i < SingleInstance.SingleInstance<TreasureHuntManager>.instance.PersonalRecords.Count; i++)
            {
                string content = SingleInstance.SingleInstance<TreasureHuntManager>.instance.PersonalRecords[i];
                if (i < m_perRecordList.Count)
                {
                    UILabel lable = m_perRecordList[i].GetComponent<UILabel>();
                    lable.text = content;
                    m_perRecordList[i].SetActive(true);
                }
                else
                {
                    GameObject temp = (GameObject)(Instantiate(m_huntRecord.gameObject));
                    temp.transform.parent = m_perGrid.transform;
                    temp.transform.localPosition = Vector3.zero;
                    temp.transform.localScale = Vector3.one;
                    UILabel lable = temp.GetComponent<UILabel>();
                    lable.text = content;
                    temp.SetActive(true);
                    // Clones are tied to the grid parent's scroll view so that dragging a row
                    // scrolls the list.
                    temp.GetComponent<UIDragScrollView>().scrollView = m_perGrid.transform.parent.GetComponent<UIScrollView>();
                    m_perRecordList.Add(temp);
                }
            }
            m_perGrid.repositionNow = true;
        }

        private void FullServerRecordRef()
        {
            // Same pooling as PersonalRecordRef, applied to the server-wide records and m_allGrid.
            foreach (var item in m_allREcordList)
            {
                item.SetActive(false);
            }
            for (int i = 0; i < SingleInstance.SingleInstance<TreasureHuntManager>.instance.FullServerRecords.Count; i++)
            {
                string content = SingleInstance.SingleInstance<TreasureHuntManager>.instance.FullServerRecords[i];
                if (i < m_allREcordList.Count)
                {
                    UILabel lable = m_allREcordList[i].GetComponent<UILabel>();
                    lable.text = content;
                    m_allREcordList[i].SetActive(true);
                }
                else
                {
                    GameObject temp = (GameObject)(Instantiate(m_huntRecord.gameObject));
                    temp.transform.parent = m_allGrid.transform;
                    temp.transform.localPosition = Vector3.zero;
                    temp.transform.localScale = Vector3.one;
                    UILabel lable = temp.GetComponent<UILabel>();
                    lable.text = content;
                    temp.SetActive(true);
                    m_allREcordList.Add(temp);
                    temp.GetComponent<UIDragScrollView>().scrollView = m_allGrid.transform.parent.GetComponent<UIScrollView>();
                }
            }
            m_allGrid.repositionNow = true;
        }
        //单次寻宝按钮
        public void OnceBtnCallBack()
        {
            // While m_isHunting is set, every draw button only raises message 904056.
            if (m_isHunting)
            {
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(904056));
                return;
            }
            switch (m_selectMoneyType)
            {
                case MoneyType.Diamonds:
                    // Only the once button accepts either enough cost items (CostItemNum of
                    // CostItemID) or enough currency; the ten and fifty buttons check currency
                    // alone. Diamonds compare m_gold with BtnCostGold[0], lingjade compares m_coin
                    // with LingYuCostGold[0].
                    if (UIHelper.GetItemNumber(SingleInstance.SingleInstance<TreasureHuntManager>.instance.CostItemID) >= SingleInstance.SingleInstance<TreasureHuntManager>.instance.CostItemNum
                    ||
                                      Helpers.playerData.m_gold >= SingleInstance.SingleInstance<TreasureHuntManager>.instance.BtnCostGold[0])
                    {
                        TreasureHuntStart(SingleInstance.SingleInstance<TreasureHuntManager>.instance.BtnType[0]);
                        // Disabled after sending; Init re-enables it.
                        m_onceBtn.isEnabled = false;
                    }
                    else
                    {
                        UIHelper.ShowNoGold();
                    }
                    break;
                case MoneyType.Lingjade:
                    if (UIHelper.GetItemNumber(SingleInstance.SingleInstance<TreasureHuntManager>.instance.CostItemID) >= SingleInstance.SingleInstance<TreasureHuntManager>.instance.CostItemNum
                    ||
                                      SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_coin >= SingleInstance.SingleInstance<TreasureHuntManager>.instance.LingYuCostGold[0])
                    {
                        TreasureHuntStart(SingleInstance.SingleInstance<TreasureHuntManager>.instance.LingYuBtnType[0]);
                        m_onceBtn.isEnabled = false;
                    }
                    else
                    {
                        UIHelper.ShowNoLingYu();
                    }
                    break;
                default:
                    break;
            }



        }
        /// <summary>
        /// 10次寻宝按钮的回调
        /// </summary>
        public void TenTimesBtnCallBack()
        {
            // Index 1 of BtnType, BtnCostGold and their LingYu counterparts belongs to this
            // button, index 0 to once and index 2 to fifty.
            if (m_isHunting)
            {
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(904056));
                return;
            }
            switch (m_selectMoneyType)
            {
                case MoneyType.Diamonds:
                    if (Helpers.playerData.m_gold >= SingleInstance.SingleInstance<TreasureHuntManager>.instance.BtnCostGold[1])
                    {
                        TreasureHuntStart(SingleInstance.SingleInstance<TreasureHuntManager>.instance.BtnType[1]);
                        // Re-enabled by OnToggelChange, which also runs inside Init.
                        m_tenTimesBtn.isEnabled = false;
                    }
                    else
                    {
                        UIHelper.ShowNoGold();
                    }
                    break;
                case MoneyType.Lingjade:
                    if (SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_coin >= SingleInstance.SingleInstance<TreasureHuntManager>.instance.LingYuCostGold[1])
                    {
                        TreasureHuntStart(SingleInstance.SingleInstance<TreasureHuntManager>.instance.LingYuBtnType[1]);
                        m_tenTimesBtn.isEnabled = false;
                    }
                    else
                    {
                        UIHelper.ShowNoLingYu();
                    }
                    break;
                default:
                    break;
            }

        }
        /// <summary>
        /// 50次寻宝按钮的回调
        /// </summary>
        public void FiftyTimesBtnCallBack()
        {
            if (m_isHunting)
            {
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(904056));
                return;
            }
            switch (m_selectMoneyType)
            {
                case MoneyType.Diamonds:
                    if (Helpers.playerData.m_gold >= SingleInstance.SingleInstance<TreasureHuntManager>.instance.BtnCostGold[2])
                    {
                        TreasureHuntStart(SingleInstance.SingleInstance<TreasureHuntManager>.instance.BtnType[2]);
                        m_fiftyTimesBtn.isEnabled = false;
                    }
                    else
                    {
                        UIHelper.ShowNoGold();
                    }
                    break;
                case MoneyType.Lingjade:
                    if (SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_coin >= SingleInstance.SingleInstance<TreasureHuntManager>.instance.LingYuCostGold[2])
                    {
                        TreasureHuntStart(SingleInstance.SingleInstance<TreasureHuntManager>.instance.LingYuBtnType[2]);
                        m_fiftyTimesBtn.isEnabled = false;
                    }
                    else
                    {
                        UIHelper.ShowNoLingYu();
                    }
                    break;
                default:
                    break;
            }

        }


        /// <summary>
        /// Continue action of the settlement panel. While ShowPrizes still holds entries it shows
        /// the next page; once the list is empty it runs Init(true), whose pool redraw hides the
        /// panel and clears m_isHunting.
        /// </summary>
        public void SettlementRecover()
        {
            if (SingleInstance.SingleInstance<TreasureHuntManager>.instance.ShowPrizes.Count > 0)
            {
                PopProp();
            }
            else
            {
                Init(true);
            }
        }


        //打开充值
        public void QuickRecharge()
        {
            // While a hunt is flagged, the end request is sent before the panel closes, the same
            // as in OpenBag, OpenRedeem and CloseBtnCallBack.
            if (m_isHunting)
            {
                c2gs_treasure_hunt_end pb = new c2gs_treasure_hunt_end();
                SingleInstance.SingleInstance<MapServer>.instance.Send(pb, GameCode.cmd_c2gs_treasure_hunt_end);
            }
            SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UITreasureHunt>(PanelShowStyle.Nomal);
            SingleInstance.SingleInstance<Helpers>.instance.OpenRecharge(typeof(UITreasureHunt).ToString()); 
        }
        //打开背包
        public void OpenBag()
        {
            if (m_isHunting)
            {
                c2gs_treasure_hunt_end pb = new c2gs_treasure_hunt_end();
                SingleInstance.SingleInstance<MapServer>.instance.Send(pb, GameCode.cmd_c2gs_treasure_hunt_end);
            }
            // Switches the hunt UI to the bag view through the shared TreasueHunt_Show event
            // rather than opening a panel directly.
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.TreasueHunt_Show, Treasure_UIType.Bag);
        }
        //打开兑换
        public void OpenRedeem()
        {
            if (m_isHunting)
            {
                c2gs_treasure_hunt_end pb = new c2gs_treasure_hunt_end();
                SingleInstance.SingleInstance<MapServer>.instance.Send(pb, GameCode.cmd_c2gs_treasure_hunt_end);
            }
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.TreasueHunt_Show, Treasure_UIType.Redeem);
        }
        public void CloseBtnCallBack()
        {
            if (m_isHunting)
            {
                c2gs_treasure_hunt_end pb = new c2gs_treasure_hunt_end();
                SingleInstance.SingleInstance<MapServer>.instance.Send(pb, GameCode.cmd_c2gs_treasure_hunt_end);
            }
            SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UITreasureHunt>(PanelShowStyle.Nomal);

        }
        /// <summary>
        /// 单次购买花费切换钻石
        /// </summary>
        public void OnDiamonedClick(GameObject sender)
        {
            OnToggelChange(MoneyType.Diamonds);

        }
        /// <summary>
        /// 单次购买花费切换灵玉
        /// </summary>
        public void OnLingJadeClick(GameObject sender)
        {
            OnToggelChange(MoneyType.Lingjade);
        }

        /// <summary>
        /// 三个按键的倒计时
        /// </summary>
        private void ShowTimeDown()
        {
            // Subscribes timers on the persistent SmartTimer for the seconds left until endTime
            // and until acquireTime, ticking once a second regardless of time scale. A deadline
            // that has already passed shows text 904057 instead; m_countTime itself is written in
            // Update.
            if (m_data.endTime - Helpers.serverTime > 0)
            {
                SingleInstance.MonoSingleInstanceDontDestroy<SmartTimer>.instance.Subscribe(m_data.endTime - Helpers.serverTime, false,
                    TimeEventType.IngoreTimeScale).SetIntervalTime(1f).OnUpdate((x) =>
                    {
                    }).Start();
            }
            else
            {
                m_countTime.text = Helpers.Language(904057);
            }

            if (m_data.acquireTime - Helpers.serverTime > 0)
            {
                SingleInstance.MonoSingleInstanceDontDestroy<SmartTimer>.instance.Subscribe(m_data.acquireTime - Helpers.serverTime, false,
                    TimeEventType.IngoreTimeScale).SetIntervalTime(1f).OnUpdate((x) =>
                    {
                        // The timer can outlive this page, so once the label is destroyed a tick
                        // writes nothing.
                        if (m_countTime2)
                        {
                            m_countTime2.text = TimeUtility.TimeToChineseString(x.surplusTimeRound);
                        }

                    }).Start();
            }
            else if (m_countTime2)
            {
                m_countTime2.text = Helpers.Language(904057);
            }
        }




        /// <summary>
        /// Stores the choice and redraws all three buttons from one pair of manager arrays: BtnType
        /// and BtnCostGold for diamonds, LingYuBtnType and LingYuCostGold for lingjade, with
        /// indexes 0 to 2 for once, ten and fifty. Labels format text 901552 with the draw count.
        /// The ten and fifty buttons are re-enabled here, the once button is left as it is.
        /// </summary>
        private void OnToggelChange(MoneyType type)
        {

            m_selectMoneyType = type;
            if (type == MoneyType.Diamonds)
            {
                m_diamondGou.SetActive(true);
                m_lingjadeGou.SetActive(false);
            }
            if (type == MoneyType.Lingjade)
            {
                m_diamondGou.SetActive(false);
                m_lingjadeGou.SetActive(true);
            }
            switch (type)
            {
                case MoneyType.Diamonds:
                    m_onceLab.text = string.Format(Helpers.Language(901552), SingleInstance.SingleInstance<TreasureHuntManager>.instance.BtnType[0]);
                    m_onceCostLab.text = SingleInstance.SingleInstance<TreasureHuntManager>.instance.BtnCostGold[0]
                        .ToString();
                    m_tenTimesBtn.isEnabled = true;
                    m_tenTimesLab.text = string.Format(Helpers.Language(901552), SingleInstance.SingleInstance<TreasureHuntManager>.instance.BtnType[1]); ;
                    m_temTimesCostLab.text = SingleInstance.SingleInstance<TreasureHuntManager>.instance.BtnCostGold[1]
                        .ToString();
                    m_fiftyTimesBtn.isEnabled = true;
                    m_fiftyTimesLab.text = string.Format(Helpers.Language(901552), SingleInstance.SingleInstance<TreasureHuntManager>.instance.BtnType[2]);
                    m_fiftyTimesCostLab.text = SingleInstance.SingleInstance<TreasureHuntManager>.instance.BtnCostGold[2]
                        .ToString();
                    // Every currency icon switches together with the selection.
                    m_icon.ForEach(x => x.spriteName = "1icon_yuanbao");
                    break;
                case MoneyType.Lingjade:
                    m_onceLab.text = string.Format(Helpers.Language(901552), SingleInstance.SingleInstance<TreasureHuntManager>.instance.LingYuBtnType[0]); ;
                    m_onceCostLab.text = SingleInstance.SingleInstance<TreasureHuntManager>.instance.LingYuCostGold[0].ToString();
                    m_tenTimesBtn.isEnabled = true;
                    m_tenTimesLab.text = string.Format(Helpers.Language(901552), SingleInstance.SingleInstance<TreasureHuntManager>.instance.LingYuBtnType[1]);
                    m_temTimesCostLab.text = SingleInstance.SingleInstance<TreasureHuntManager>.instance.LingYuCostGold[1].ToString();
                    m_fiftyTimesBtn.isEnabled = true;
                    m_fiftyTimesLab.text = string.Format(Helpers.Language(901552), SingleInstance.SingleInstance<TreasureHuntManager>.instance.LingYuBtnType[2]);
                    m_fiftyTimesCostLab.text = SingleInstance.SingleInstance<TreasureHuntManager>.instance.LingYuCostGold[2].ToString();
                    m_icon.ForEach(x => x.spriteName = "1icon_lingyu");
                    break;
                default:
                    break;
            }
        }

    }
