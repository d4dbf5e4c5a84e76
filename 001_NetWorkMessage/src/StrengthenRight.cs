/*
 * Drives the equipment-strengthening panel: it shows the selected equipment's current and
 * next-level attributes, success rate and material and coin costs, sends a strengthen request to
 * the server and redraws from the reply. Selection arrives through the EquipIntensifyItemChange
 * event and goes to ChangeEquipMent, which looks up a Strength_costDef row and fills every label
 * and cost slot from it. StrengthenEvent checks the level, materials and coin against that row,
 * disables the button and sends c2gs_equip_streng. EquipIntensifyResult re-enables the button,
 * updates the stored failure count or attributes and, while auto mode is on, immediately starts
 * the next attempt. Recover returns the panel to its empty state and ends auto mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;
using System.Collections;
using SingleInstance;

//装备强化控制类//玩家
public class StrengthenRight : MonoBehaviour {
    [SerializeField]
    private GameObject m_strangleBackObj; //强化属性背景图片
    [SerializeField]
    private UISprite m_icon;//装备的图标
    [SerializeField]
    private UISprite m_qua;// 装备图标的品质
    [SerializeField]
    private UILabel m_name; //装备的名字
    [SerializeField]
    private UILabel m_strongLv;//装备强化等级
    [SerializeField]
    private List<UILabel> m_baseAtt;//装备的那些属性
    [SerializeField]
    private List<UILabel> m_strongAtt;//装备的那些属性
    [SerializeField]
    private GameObject m_gameboj;//有没有选择装备
    [SerializeField]
    private UILabel m_succRate;//成功几率
    [SerializeField]
    private GameObject[] m_costItem;//强化消耗道具
    [SerializeField]
    private UIGrid m_costGrid;//Grid
    [SerializeField]
    private UILabel m_moneyCost;//金币消耗
    [SerializeField]
    private GameObject m_moneyCostBack;//金币背景
    [SerializeField]
    private GameObject m_increaseBtn;//装备强化按钮
    /// <summary>
    /// Fetched from m_increaseBtn in Start; it is disabled while a request is in flight and
    /// re-enabled when the result event arrives.
    /// </summary>
    private UIButton m_increaseButton;//强化按钮接口
    [SerializeField]
    private GameObject m_autoBtn;// 自动强化
    [SerializeField]
    private GameObject m_stopAutoBtn;//停止自动
    [SerializeField]
    private GameObject m_StrengthenSuc;
    [SerializeField]
    private GameObject mEffectPostwo;
    [SerializeField]
    private GameObject mEffectPos;
    [SerializeField]
    private Prop[] mProp;
    [SerializeField]
    private Prop mcoinProp;
    [SerializeField]
    private Prop mEquipProp;
    [SerializeField]
    private GameObject[] mfailObj;

    //控制获取属性
    private List<string> li = new List<string>();
    /// <summary>
    /// li holds the item's base attributes and strongli its strengthened attributes, each entry a
    /// "name:value" string that ChangeEquipMent splits on ':'.
    /// </summary>
    private List<string> strongli = new List<string>();

    //控制消耗道具   
    private List<UISprite> costItemIcon = new List<UISprite>();
    /// <summary>
    /// These three lists run parallel to m_costItem, index for index, and are filled once in Awake.
    /// </summary>
    private List<UILabel> costItemNum = new List<UILabel>();
    private List<GameObject> costItemBake = new List<GameObject>();

    /// <summary>
    /// The materials needed for the next level, parsed by CostItemList from the current m_def; slot
    /// i of m_costItem, mProp and costItemBake shows entry i.
    /// </summary>
    private List<Item> itemCostList = new List<Item>();

    /// <summary>
    /// The equipment currently on display; Recover clears it to null, and StrengthenEvent refuses
    /// to send while it is null.
    /// </summary>
    private EquipMent m_curEM;
    /// <summary>
    /// The equipment a request was sent for, kept apart from m_curEM because the selection can
    /// change before the reply arrives.
    /// </summary>
    private EquipMent m_strenEM;
    /// <summary>
    /// The cost row for the next strengthen level, or null when there is none, in which case the
    /// cost display is not filled and StrengthenEvent does nothing.
    /// </summary>
    private Strength_costDef m_def;

    private int m_LevelLimit;

    private ParticleSystemBase doudou;

    /// <summary>
    /// Each cost slot must have children named "icon", "Number" and "back", or the FindChild
    /// lookups below return null and GetComponent fails.
    /// </summary>
    private void Awake() {
        for (int i = 0; i < m_costItem.Length; i++) {
            costItemIcon.Add(m_costItem[i].transform.FindChild("icon").GetComponent<UISprite>());
            costItemNum.Add(m_costItem[i].transform.FindChild("Number").GetComponent<UILabel>());
            costItemBake.Add(m_costItem[i].transform.FindChild("back").gameObject);
        }

        // These two handlers are registered in Awake and the result handler in Start; OnDestroy
        // removes all three.
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.EquipIntensifyRecaver, Recover);
        SingleInstance<UIEventManager>.instance.AddEvent<EquipMent>(UIEventEnum.EquipIntensifyItemChange, SelectNote);
    }

    private void Start() {
        SingleInstance<UIEventManager>.instance.AddEvent<int, IList<ProtoNetWorkMessage.properity>>(UIEventEnum.EquipIntensifyResult, EquipIntensifyResult);
        UIEventListener.Get(m_increaseBtn).onClick = StrengthenCallBack;
        m_increaseButton = m_increaseBtn.GetComponent<UIButton>();
        UIEventListener.Get(m_autoBtn).onClick = AutoStrengthenCallBack;
        UIEventListener.Get(m_stopAutoBtn).onClick = StopAutoStrengthen;
        // The auto button is shown for any VIP level above zero; AutoStrengthenCallBack then
        // checks the configured minimum level separately.
        m_autoBtn.gameObject.SetActive(SingleInstance<GameGlobalData>.instance.playerData.VipLevel > 0);
    }

    /// <summary>
    /// Each time the panel is shown or hidden it leaves auto mode, so a run cannot carry over into
    /// the next opening.
    /// </summary>
    private void OnEnable() {
        autoStrengthen = false;
        SetAutoStrengthenState(false);
    }

    private void OnDisable() {
        autoStrengthen = false;
        SetAutoStrengthenState(false);
        m_StrengthenSuc.SetActive(false);
        Recover();
    }

    private void OnDestroy() {
        SingleInstance<UIEventManager>.instance.RemoveEvent<EquipMent>(UIEventEnum.EquipIntensifyItemChange, SelectNote);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.EquipIntensifyRecaver, Recover);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int, IList<ProtoNetWorkMessage.properity>>(UIEventEnum.EquipIntensifyResult, EquipIntensifyResult);
    }

    //选中Note
    private void SelectNote(EquipMent em) {
        // A new selection always stops an automatic run before redrawing.
        autoStrengthen = false;
        SetAutoStrengthenState(false);
        ChangeEquipMent(em);
    }
    //切换装备
    private void ChangeEquipMent(EquipMent em) {
        m_autoBtn.gameObject.SetActive(SingleInstance<GameGlobalData>.instance.playerData.VipLevel > 0);
        // With no equipment the panel is reset and a message is raised instead of drawing.
        if (em == null || em.m_Item == null) {
            Recover();
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(852006));
            return;
        }
        // Switching to an item with a different ItemID clears the previous display first; m_curEM
        // is reassigned just below.
        if (m_curEM != null && m_curEM.m_Item != null && m_curEM.m_Item.ItemID != em.m_Item.ItemID)
            Recover();

        for (int i = 0; i < m_costItem.Length; i++) {
            m_costItem[i].SetActive(false);
        }
        m_gameboj.SetActive(true);
        m_curEM = em;
        // The number passed here is the item's own stack count from m_Item.number.
        PropData data = new PropData(m_curEM, m_curEM.m_Item.number);
        mEquipProp.Set(data);

        m_name.text = SingleInstance<Helpers>.instance.GetStringByQuality(m_curEM.m_Item.Name, m_curEM.m_Item.Quality) + "[fff9db]" + " Lv." + m_curEM.m_Item.EquipLevel + "[-]";
        m_strongLv.text = "+" + m_curEM.m_curStrongLv;
        m_strangleBackObj.SetActive(true);//展示背景框
        //装备基础属性
        li.Clear(); strongli.Clear();
        // Both lists are cleared first because the getters take them by ref and append to them.
        m_curEM.m_Item.GetBaseAttribute(ref li);
        m_curEM.GetBaseStrongAttribute(ref strongli);
        m_baseAtt.ForEach(x => { x.gameObject.SetActive(false); });
        m_strongAtt.ForEach(x => { x.gameObject.SetActive(false); });

        //强化列表ID  强化属性二级：强化类型 ：强化阶数
        int tempid = int.Parse(string.Format("1{0}{1}", m_curEM.m_index, m_curEM.m_curStrongLv + 1));
        // The id is built by string concatenation of "1", the slot index and the next level, so
        // slot 3 at +4 looks up 135; past the last level no row exists and m_def is null.
        m_def = SingleInstance<Strength_costDefManager>.instance.GetDataByID(tempid);

        //如果超过强化上限进表是空指针
        if (m_def != null) {
            // The success rate shown below comes from this row too: m_rate plus m_add_rate for
            // each stored failure, floored and then divided by 100 in integers, so 5000 + 200 × 2
            // failures gives 54%.
            m_LevelLimit = m_def.m_player_limit;

            // Fills itemCostList, which the slot loop below reads after the attribute rows are
            // drawn.
            CostItemList(m_def.m_item_list);

            // Each base attribute needs a matching label in m_baseAtt and m_strongAtt at the same
            // index, so the item may not have more attributes than there are labels.
            for (int i = 0; i < li.Count; i++) {
                m_baseAtt[i].gameObject.SetActive(true);
                m_strongAtt[i].gameObject.SetActive(true);
                //表中便利第i个属性
                UILabel att = m_baseAtt[i];
                UILabel strongatt = m_strongAtt[i];
                att.gameObject.SetActive(true);
                strongatt.gameObject.SetActive(true);
                // attdesandval[0] is the attribute name and attdesandval[1] its value text, either
                // one number or a "min-max" range.
                string[] attdesandval = li[i].Split(':');//属性栏名字，属性值
                //--------------------------------------武器强化
                //基础属性名称
                att.text = attdesandval[0];
                //强化属性名称
                strongatt.text = attdesandval[0];

                // The strengthened entry is looked up by attribute name rather than by position,
                // so the two lists may be in different orders; it is only looked up while strongli
                // has at least i+1 entries.
                if (strongli.Count > i) {
                    string strongdesandval = strongli.Find(x => x.Split(':')[0].Equals(att.text));
                    att.transform.FindChild("value").GetComponent<UILabel>().text = string.Format("[09e127]{0}[-][6284eb]+({1})[-]", attdesandval[1], strongdesandval.Split(':')[1]);
                }
                else {
                    att.transform.FindChild("value").GetComponent<UILabel>().text = "[09e127]" + attdesandval[1] + "[-]";
                }

                // A range value gets a bonus for each end. For either form the bonus is value /
                // 100 × (m_value / 100), rounded up; a value of 200 with an m_value of 1000 shows
                // +(20).
                if (attdesandval[1].Contains("-")) {
                    string[] s = attdesandval[1].Split('-');
                    float val1, val2;
                    float.TryParse(s[0], out val1);
                    float.TryParse(s[1], out val2);
                    //一区间
                    float val11 = val1 / 100f * (m_def.m_value / 100);
                    float val22 = val2 / 100f * (m_def.m_value / 100);

                    strongatt.transform.FindChild("value").GetComponent<UILabel>().text = string.Format("[09e127]{0}-{1}[-][6284eb]+({2}-{3})[-]", val1, val2, Mathf.CeilToInt(val11), Mathf.CeilToInt(val22));
                }
                else {
                    strongatt.transform.FindChild("value").GetComponent<UILabel>().text = string.Format("[09e127]{0}[-][6284eb]+({1})[-]", attdesandval[1], Mathf.CeilToInt(float.Parse(attdesandval[1]) / 100f * (m_def.m_value / 100)));
                }
            }
            //成功几率
            m_succRate.text = Helpers.Language(90001) + "[df16c0]" + string.Format("{0}%", Mathf.FloorToInt((float)(m_def.m_rate + m_def.m_add_rate * m_curEM.failNum)) / 100);
            // Slots beyond the cost count stay hidden because every slot was turned off at the
            // start of ChangeEquipMent.
            for (int i = 0; i < itemCostList.Count; i++) {
                m_costItem[i].SetActive(true);
                PropData propdata = new PropData(itemCostList[i].ItemID, itemCostList[i].number);
                mProp[i].Set(propdata);
                // The "back" overlay shows only when the player lacks enough of that item, and the
                // count turns red in that case.
                costItemBake[i].SetActive(!UIHelper.IsEnoughItem(itemCostList[i].ItemID, itemCostList[i].number));
                if (UIHelper.IsEnoughItem(itemCostList[i].ItemID, itemCostList[i].number))
                    costItemNum[i].text = "[fff9db]" + itemCostList[i].number.ToString() + "[-]";
                else
                    costItemNum[i].text = "[ff2a00]" + itemCostList[i].number.ToString() + "[-]";
            }
            // Makes the grid lay out again once the set of visible slots has changed.
            m_costGrid.repositionNow = true;
            //消耗金币
            PropData data1 = new PropData(80000004, m_def.m_coin);
            // The coin cost uses the same Prop display as the materials, built from item id
            // 80000004; the coin hint paths at 365 and 388 use that id too.
            mcoinProp.Set(data1);
            //检查金钱消耗是否充足
            if (SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin < m_def.m_coin)
                m_moneyCost.text = "[ff2a00]" + m_def.m_coin.ToString() + "[-]";
            else
                m_moneyCost.text = "[fff9db]" + m_def.m_coin.ToString() + "[-]";
            // The warning background is shown only when the cost exceeds the bound coin the player
            // holds.
            m_moneyCostBack.SetActive(m_def.m_coin > Helpers.playerData.m_bindCoin ? true : false);
        }
    }

    /// <summary>
    /// 恢复到初始界面
    /// </summary>
    private void Recover() {
        //list没有主动回收
        m_baseAtt.ForEach(x => { x.gameObject.SetActive(false); });
        // Returns the panel to its unselected state: labels blanked, all cost slots visible but
        // empty and auto mode off.
        m_strongAtt.ForEach(x => { x.gameObject.SetActive(false); });
        m_curEM = null;
        m_icon.spriteName = string.Empty;
        m_qua.spriteName = string.Empty;
        m_strangleBackObj.SetActive(false);
        m_name.text = string.Empty;
        m_strongLv.text = string.Empty;
        m_succRate.text = string.Empty;
        m_moneyCost.text = string.Empty;




        m_gameboj.SetActive(true); //没有强化就显示没有选择装备

        //-----------------------------------消耗道具
        for (int i = 0; i < m_costItem.Length; i++) {
            m_costItem[i].SetActive(true);
            costItemIcon[i].spriteName = string.Empty;
            costItemNum[i].text = string.Empty;
            costItemBake[i].SetActive(false);
        }
        m_moneyCost.text = string.Empty;
        m_moneyCostBack.gameObject.SetActive(false);
        autoStrengthen = false;
        SetAutoStrengthenState(autoStrengthen);
    }
    /// <summary>
    /// True while an automatic run is active; EquipIntensifyResult reads it to decide whether to
    /// send the next request.
    /// </summary>
    bool autoStrengthen = false;
    private void AutoStrengthenCallBack(GameObject go) {
        // Below the configured VIP level a hint opens instead, whose second button leads to the
        // VIP prepaid panel; auto mode is not entered.
        if (SingleInstance<GameGlobalData>.instance.playerData.VipLevel < Helpers.globalVariable.m_viplevel_autostrength_equip)
        {
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.Nohint, string.Format(SingleInstance<LanguageManager>.instance.GetValueById(852008), Helpers.globalVariable.m_viplevel_autostrength_equip.ToString(), SingleInstance<LanguageManager>.instance.GetValueById(850007)),
                SingleInstance<LanguageManager>.instance.GetValueById(70002), () =>
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                }, SingleInstance<LanguageManager>.instance.GetValueById(901091), () =>
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    SingleInstance<UIManager>.instance.OpenUI<UIVipPrepaid>(PanelShowStyle.CenterScaleBigNomal).ShowVIPPanel(VIPShowType.Prepaid);
                });
            return;
        }

        SetAutoStrengthenState(true);
    }

    private void StopAutoStrengthen(GameObject go)
    {
        SetAutoStrengthenState(false);
    }

    /// <summary>
    /// Switches the auto and stop buttons; turning it on also fires one strengthen attempt at once,
    /// and each result then calls back here to fire the next.
    /// </summary>
    void SetAutoStrengthenState(bool b)
    {
        autoStrengthen = b;
        if (b)
        {
            m_stopAutoBtn.SetActive(true);
            m_autoBtn.SetActive(false);
            StrengthenEvent();
        }
        else
        {
            m_autoBtn.gameObject.SetActive(SingleInstance<GameGlobalData>.instance.playerData.VipLevel > 0);
            m_stopAutoBtn.SetActive(false);
        }
    }

    //        1034,1,20;1035,1,1;1036,1,1
    //拆解消耗字符串把数据解析到list中
    private void CostItemList(string sli) {
        // Each decoded entry yields the item id from its first number and the count from its
        // second; "1034,1,20" gives item 1034 with count 1, and the third number is not read.
        itemCostList.Clear();
        string[] itemarray = SingleInstance<Helpers>.instance.NormalDecode(sli);
        for (int i = 0; i < itemarray.Length; i++) {
            int[] tmep = SingleInstance<Helpers>.instance.NormalDecodeToInt(itemarray[i], ',');
            itemCostList.Add(new Item(tmep[0], tmep[1]));
        }
    }
    /// <summary>
    /// A manual click runs the same checks as an automatic attempt.
    /// </summary>
    private void StrengthenCallBack(GameObject go) {
        StrengthenEvent();

    }


    //强化事件
    void StrengthenEvent()
    {
        // Each check that fails below turns auto mode off, so an automatic run stops at the first
        // missing requirement.
        if (m_curEM == null || m_curEM.m_Item == null)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(930450));
            SetAutoStrengthenState(false);
            return;
        }
        if (m_def == null)
        {
            SetAutoStrengthenState(false);
            return;
        }
        //检查到角色等级不能强化
        if (Helpers.level < m_LevelLimit)
        {
            // The message names the next multiple of ten above the player's level: level 37 gives
            // 37 + 10 - 7 = 40, and level 40 gives 50.
            int num = Helpers.level + 10 - Helpers.level % 10;
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, string.Format(Helpers.Language(1951001), num));
            SetAutoStrengthenState(false);
            return;
        }
        //检查消耗道具是否充足
        foreach (Item it in itemCostList)
        {
            int itpilenum = Helpers.GetPileNumber(it.ItemID);
            // The first material the player lacks opens a two-button hint, one button for the
            // item's get-path panel and one for the mall, and no request is sent.
            if (it.number > Helpers.GetPileNumber(it.ItemID))
            {
                SetAutoStrengthenState(false);
                SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.LeftAndRightBtn, string.Format(SingleInstance<Helpers>.instance.GetLanguageString(70047), Helpers.Language(it.ItemID)), Helpers.Language(901091), () =>
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);// close Self
                    UIGetPath.m_itemId = it.ItemID;
                    SingleInstance<UIManager>.instance.OpenUI<UIGetPath>(PanelShowStyle.Nomal);

                }, Helpers.Language(401192), () =>
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);// close Self
                    SingleInstance<GetPathManger>.instance.GoToMall(it.ItemID);
                });

                return;
            }
        }
        //检查所需的银币是否充足
        if (m_def.m_coin > SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin)
        {
            // A coin shortfall opens a one-button hint leading to the get-path panel for the coin
            // item.
            SetAutoStrengthenState(false);
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.OneBtn, SingleInstance<Helpers>.instance.GetLanguageString(70046), SingleInstance<LanguageManager>.instance.GetValueById(901091),
                () => {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    UIGetPath.m_itemId = 80000004;
                    SingleInstance<UIManager>.instance.OpenUI<UIGetPath>(PanelShowStyle.Nomal);
                });

            return;
        }
        // The button stays disabled until EquipIntensifyResult runs, so a manual click cannot send
        // a second request while one is pending.
        m_increaseButton.isEnabled = false;
        // The target is fixed here so the reply updates this equipment even if the selection
        // changes meanwhile.
        m_strenEM = m_curEM;
        ProtoNetWorkMessage.c2gs_equip_streng msg = new ProtoNetWorkMessage.c2gs_equip_streng();
        msg.equip_id = m_strenEM.m_Item.ID;
        SingleInstance<MapServer>.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_equip_streng);
    }
    /// <summary>
    /// 套装属性
    /// </summary>
    public void SuitPropertyCallBack() {
        // Opens the character panel with the command string "0,300".
        SingleInstance<UIManager>.instance.OpenUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal).SetCommand("0,300");
    }
    /// <summary>
    /// 获取途径回调
    /// </summary>
    public void NoCostNodeCallBack(GameObject go) {
        // A node named "2" refers to the coin cost; any other name is parsed as an index into
        // itemCostList, so it must be a number within the list's range.
        if (go.name.Equals("2")) {
            UIGetPath.m_itemId = 80000004;
            SingleInstance<UIManager>.instance.OpenUI<UIGetPath>(PanelShowStyle.Nomal);

        }
        else {
            UIGetPath.m_itemId = itemCostList[int.Parse(go.name)].ItemID;
            SingleInstance<UIManager>.instance.OpenUI<UIGetPath>(PanelShowStyle.Nomal);
        }
    }
    /// <summary>
    /// 强化返回
    /// </summary>
    void EquipIntensifyResult(int result, IList<ProtoNetWorkMessage.properity> list) {
        // Re-enabled first so the button works again whatever the result.
        m_increaseButton.isEnabled = true;
        // When no request target is recorded, only the sound plays and no data is changed.
        if (m_strenEM == null) {
            AudioPlayHelper.PlaySFX(4012);
            return;
        }
        // A result of 0 counts as a failure and any other value as a success.
        if (result.Equals(0)) {
            // The failure count is kept on the shared equipment entry, so it raises the displayed
            // rate on the next draw and persists across selections.
            SingleInstance<GameGlobalData>.instance.playerData.m_equips.m_equips[m_strenEM.m_index].failNum++;
            m_strenEM = SingleInstance<GameGlobalData>.instance.playerData.m_equips.m_equips[m_strenEM.m_index];
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewsTips, SingleInstance<LanguageManager>.instance.GetValueById(90009));
            // The redraw happens only when the player is still viewing the same equipment entry.
            if (m_curEM == m_strenEM) {
                ChangeEquipMent(m_strenEM);
            }
            AudioPlayHelper.PlaySFX(4012);
        }
        else {
            // A success resets the stored failure count to zero before the new attributes are
            // applied.
            SingleInstance<GameGlobalData>.instance.playerData.m_equips.m_equips[m_strenEM.m_index].failNum = 0;
            m_strenEM = SingleInstance<GameGlobalData>.instance.playerData.m_equips.m_equips[m_strenEM.m_index];

            // The server's property list and the result code are both passed on to update the
            // equipment's strengthened attributes.
            m_strenEM.ChangeEquipStrongAttribute(list, result);
            
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.MainPlayerBagList);
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipIntensifyRef);
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.WeaponIntensifyResult);
            //强化成功
            EffectsStart();
            if (m_curEM == m_strenEM) {
                ChangeEquipMent(m_strenEM);
            }
            AudioPlayHelper.PlaySFX(4011);
        }
        // Cleared so that a later result without a matching request is ignored by the null check
        // above.
        m_strenEM = null;

        // Continuing here chains the next attempt, so an automatic run goes on until a check in
        // StrengthenEvent fails or the stop button is pressed.
        if(autoStrengthen)
        {
            SetAutoStrengthenState(autoStrengthen);
        }
    }
    bool isEffectsPlay = true;
    /// <summary>
    /// isEffectsPlay blocks a second start while the success effect is showing; HideEffects sets it
    /// back after 0.4 seconds.
    /// </summary>
    private void EffectsStart() {
        if (!isEffectsPlay) return;
        isEffectsPlay = false;
        m_StrengthenSuc.SetActive(true);
        StartCoroutine(HideEffects());
    }
    IEnumerator HideEffects() {
        yield return new WaitForSeconds(0.4f);
        isEffectsPlay = true;
        m_StrengthenSuc.SetActive(false);
    }
    /// <summary>
    /// 强化失败
    /// </summary>
    private void FailObjShow() {
        // Shows every failure object together and hides them again after 0.8 seconds through
        // HideFailTip.
        foreach (GameObject go in mfailObj) {
            go.SetActive(true);
        }
        StartCoroutine(HideFailTip());
    }
    IEnumerator HideFailTip() {
        yield return new WaitForSeconds(0.8f);
        foreach (GameObject go in mfailObj) {
            go.SetActive(false);
        }

    }
}
