/*
 * Drives a resource recovery panel. It reads the entry list and the selected recovery type from
 * the ResFindBackData singleton, fills one ResItem row per entry, and shows the summed cost of
 * recovering every entry at once. The toggle switches between common and perfect recovery and
 * redraws the rows. Cost hints reach SetHint either from OnceBtn or through the OpenResHint event,
 * and SetHint stores the amounts in the cur_ fields. Each currency button checks the player's
 * balance against its stored amount before asking for confirmation. Confirming sends a
 * single-entry or an all-entries request, chosen by the singleton's isOnce flag.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoNetWorkMessage;
using System;
using SingleInstance;

public class ResFindBackCrl : MonoBehaviour
{

    [SerializeField]
    private List<ResItem> m_itemList;
    [SerializeField]
    private GameObject item_por;
    [SerializeField]
    private UIGrid m_itemGrid;
    [SerializeField]
    private UIToggle m_toogle;
    [SerializeField]
    private UILabel m_onceCount;
    [SerializeField]
    private UISprite m_onceIcon;
    [SerializeField]
    private GameObject m_lock;

    [SerializeField]
    private GameObject m_objYuanBao;
    [SerializeField]
    private GameObject m_objBind;
    [SerializeField]
    private GameObject m_objJinBi;
    [SerializeField]
    private UILabel yuanbaoCount;
    [SerializeField]
    private UILabel bindCount;
    [SerializeField]
    private UILabel jinbiCount;
    [SerializeField]
    private UIGrid hintGrid;
    [SerializeField]
    private GameObject hint;
    [SerializeField]
    private GameObject m_close;
    [SerializeField]
    private UILabel m_conse;
    /// <summary>
    /// These hold the amounts from the last SetHint call, one per currency. Each currency button
    /// compares the player's balance against its value and quotes it in the confirmation text.
    /// SetHint overwrites a value only when its argument is above zero, so a zero argument leaves
    /// the earlier amount in place.
    /// </summary>
    private int cur_Yuanbao;
    private int cur_bind;
    private int cur_jinbi;

    /// <summary>
    /// After Ref runs, this refers to the singleton's own list, so the rows, the totals and
    /// NeedNumBag all read the same entries in m_ID order.
    /// </summary>
    private List<ResMap> m_list = new List<ResMap>();
    /// <summary>
    /// This text describes the recovery type inside confirmation messages. OnClickToggle replaces
    /// it with the common or perfect label, so until the toggle is clicked it keeps this initial
    /// text.
    /// </summary>
    private string typeStr = Helpers.Language(9710003);

    void Awake()
    {
        // These listeners are removed in Destory, which OnDestroy calls when the panel is destroyed.
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.RefResPanel, Ref);
        // SetHint receives the ingot, bound ingot and gold amounts in that order.
        SingleInstance<UIEventManager>.instance.AddEvent<int, int,int>(UIEventEnum.OpenResHint, SetHint);
        UIEventListener.Get(m_close).onClick = Close;
    }

    void OnDestroy()
    {
        Destory();
    }

    void Destory()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.RefResPanel, Ref);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int, int, int>(UIEventEnum.OpenResHint, SetHint);
    }
    void Start()
    {
        Ref();
        // The joined localized text marks line breaks with the two characters /n, and Replace
        // turns each one into a real newline for the label.
        m_conse.text = (Helpers.Language(971202) + Helpers.Language(971203) + Helpers.Language(971204) + Helpers.Language(971205) + Helpers.Language(971206)).Replace("/n", "\n");
    }

    private void Ref()
    {
        // The list is read again on every RefResPanel event, so newly arrived data replaces the
        // cached reference. Closing the hint keeps earlier totals off screen.
        m_list = SingleInstance<ResFindBackData>.instance.m_list;
        CloseHint();
        // When the list is empty, RefAward is skipped and the rows from the previous refresh stay
        // as they were.
        if (m_list.Count > 0)
            RefAward(SingleInstance<ResFindBackData>.instance.curType);
    }

    private void RefAward(ResType T)
    {
        // Constitute is given the entry count and the grid. The loop then fills m_itemList in
        // order, and it stops with an error log if m_itemList holds more items than m_list has
        // entries.
        Helpers.Constitute<ResItem>(ref m_itemList, m_list.Count, m_itemGrid);

        for (int i = 0; i < m_itemList.Count; i++) {

            if (m_list.Count <= i)
            {
                Debug.LogError("检查m_list数据");
                return;
            }
            m_itemList[i].SetData(m_list[i], T);
        }
        // RefOnceInfo reads m_list[0], so it only runs when at least one entry exists.
        if (m_list.Count > 0)
            RefOnceInfo(T);
        m_itemGrid.Reposition();
    }

    //刷新一键找回信息
    private void RefOnceInfo(ResType T)
    {
        // The first entry decides which currency the one-click total uses, checked in the order
        // ingot, bound ingot, gold, and that field is then summed over all entries. For example,
        // perfect type with PerfectIngotConsume values 10, 20 and 5 gives 35 with the yuanbao
        // icon. If the first entry has no positive cost in any currency, the total stays 0 and the
        // lock and icon keep their previous state.
        int cout = 0;
        switch (T)
        {
            case ResType.perfect:
                if (m_list[0].PerfectIngotConsume > 0)
                {
                    for (int i = 0; i < m_list.Count; i++) {
                        cout += m_list[i].PerfectIngotConsume;
                    }
                    m_lock.SetActive(false);
                    m_onceIcon.spriteName = "1icon_yuanbao";
                }
                else if (m_list[0].PerfectBundIngotConsume > 0)
                {
                    for (int i = 0; i < m_list.Count; i++)
                    {
                        cout += m_list[i].PerfectBundIngotConsume;
                    }
                    // The lock is shown only when the total is in bound ingots; the other branches
                    // hide it.
                    m_lock.SetActive(true);
                    m_onceIcon.spriteName = "1icon_yuanbao";
                }
                else if (m_list[0].PerfectGoldConsume > 0)
                {
                    for (int i = 0; i < m_list.Count; i++)
                    {
                        cout += m_list[i].PerfectGoldConsume;
                    }
                    m_lock.SetActive(false);
                    m_onceIcon.spriteName = "1icon_jingbi";
                }
                break;
            case ResType.common:
                if (m_list[0].CommonIngotConsume > 0)
                {
                    for (int i = 0; i < m_list.Count; i++)
                    {
                        cout += m_list[i].CommonIngotConsume;
                    }
                    m_lock.SetActive(false);
                    m_onceIcon.spriteName = "1icon_yuanbao";
                }
                else if (m_list[0].CommonBindIngotConsume > 0)
                {
                    for (int i = 0; i < m_list.Count; i++)
                    {
                        cout += m_list[i].CommonBindIngotConsume;
                    }
                    m_lock.SetActive(true);
                    m_onceIcon.spriteName = "1icon_yuanbao";
                }
                else if (m_list[0].CommonGoldConsume > 0)
                {
                    for (int i = 0; i < m_list.Count; i++)
                    {
                        cout += m_list[i].CommonGoldConsume;
                    }
                    m_lock.SetActive(false);
                    m_onceIcon.spriteName = "1icon_jingbi";
                }
                break;
        }
        m_onceCount.text = cout.ToString();
    }

    public void OnClickToggle()
    {
        // A checked toggle means common and an unchecked one means perfect. curType is written to
        // the singleton first, so OnceBtn, SendMessage and NeedNumBag use the same type as the
        // redrawn rows.
        if (m_toogle.value)
        {
            SingleInstance<ResFindBackData>.instance.curType = ResType.common;
            RefAward(ResType.common);
            typeStr = Helpers.Language(971003);
        }
        else
        {
            SingleInstance<ResFindBackData>.instance.curType = ResType.perfect;
            RefAward(ResType.perfect);
            typeStr = Helpers.Language(971004);
        }
    }
    public void SetHint(int yuanbao, int bind, int jinbi)
    {
        // All three currency rows are hidden first, and only positive amounts are shown again. For
        // example, SetHint(0, 30, 0) leaves only the bound row visible with 30, and Reposition
        // lays out whatever rows remain.
        if (hint!=null)
        {
            hint.SetActive(true);
        }
        if (m_objYuanBao != null)
        {
            m_objYuanBao.SetActive(false);
        }
        if (m_objBind != null)
        {
            m_objBind.SetActive(false);
        }
        if (m_objJinBi != null)
        {
            m_objJinBi.SetActive(false);
        }
        if(yuanbao > 0)
        {
            m_objYuanBao.SetActive(true);
            yuanbaoCount.text = yuanbao.ToString();
            cur_Yuanbao = yuanbao;
        }
        if (bind > 0)
        {
            m_objBind.SetActive(true);
            bindCount.text = bind.ToString();
            cur_bind = bind;
        }
        if (jinbi > 0)
        {
            m_objJinBi.SetActive(true);
            jinbiCount.text = jinbi.ToString();
            cur_jinbi = jinbi;
        }
        hintGrid.Reposition();
    }
    public void CloseHint()
    {
        if (hint != null)
        {
            hint.SetActive(false);
        }
    }

    public void YuanBaoBtn()
    {
        CloseHint();
        
        // The balance is compared with cur_Yuanbao from the last SetHint. When it is short and
        // m_jumpUI is 1, a YesOrNo dialog is shown whose confirm button closes the dialog and
        // opens recharge. For any other m_jumpUI value, ShowNoGoldNotJump is called instead.
        if(Helpers.playerData.m_gold < cur_Yuanbao)
        {
            if (Helpers.globalVariable.m_jumpUI == 1)
            {
                SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.YesOrNo, Helpers.Language(940531), Helpers.Language(70002),
    () =>
    {
        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
    }, Helpers.Language(70339), () =>
    {
        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
        SingleInstance<Helpers>.instance.OpenRecharge(string.Empty);
    });
            }
            else
            {
                UIHelper.ShowNoGoldNotJump(false,Helpers.Language(940531));
            }
        }
        else
        {
            string str = string.Empty;
            // isOnce picks the message. Format 971001 takes the amount, the currency name, the
            // type text and cur_map's Day, Count and Name. Format 971002 takes only the first
            // three.
            if (!SingleInstance<ResFindBackData>.instance.isOnce)
            {
                str = string.Format(Helpers.Language(971001), cur_Yuanbao, Helpers.Language(27028), typeStr, SingleInstance<ResFindBackData>.instance.cur_map.Day, SingleInstance<ResFindBackData>.instance.cur_map.Count, SingleInstance<ResFindBackData>.instance.cur_map.Name);
            }
            else
            {
                str = string.Format(Helpers.Language(971002), cur_Yuanbao, Helpers.Language(27028), typeStr);
            }
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.YesOrNo, str, Helpers.Language(70002),
            () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            }, Helpers.Language(70001), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                // Money type 2 is sent for this button; BindBtn sends 4 and JinBi sends 3.
                SendMessage(2);
            });
        }
    }
    public void BindBtn()
    {
        CloseHint();
        // The bound-ingot amount is checked against m_bindGold, and a shortfall shows a
        // single-button notice with no recharge jump.
        if (Helpers.playerData.m_bindGold < cur_bind)
        {
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.NoGoldHint, Helpers.Language(70137), Helpers.Language(70001),
        () =>
        {
            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
        });
        }
        else
        {
            string str = string.Empty;
            if (!SingleInstance<ResFindBackData>.instance.isOnce)
            {
                str = string.Format(Helpers.Language(971001), cur_bind, Helpers.Language(950140), typeStr, SingleInstance<ResFindBackData>.instance.cur_map.Day, SingleInstance<ResFindBackData>.instance.cur_map.Count, SingleInstance<ResFindBackData>.instance.cur_map.Name);
            }
            else
            {
                str = string.Format(Helpers.Language(971002), cur_bind, Helpers.Language(950140), typeStr);
            }
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.YesOrNo, str, Helpers.Language(70002),
            () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            }, Helpers.Language(70001), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                SendMessage(4);
            });
        }
    }
    public void JinBi()
    {
        CloseHint();

        // The gold amount is checked against m_bindCoin.
        if (Helpers.playerData.m_bindCoin < cur_jinbi)
        {
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.NoGoldHint, Helpers.Language(70052), Helpers.Language(70001),
        () =>
        {
            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
        });
        }
        else
        {
            string str = string.Empty;
            if (!SingleInstance<ResFindBackData>.instance.isOnce)
            {
                str = string.Format(Helpers.Language(971001), cur_jinbi, Helpers.Language(40007), typeStr, SingleInstance<ResFindBackData>.instance.cur_map.Day, SingleInstance<ResFindBackData>.instance.cur_map.Count, SingleInstance<ResFindBackData>.instance.cur_map.Name);
            }
            else
            {
                str = string.Format(Helpers.Language(971002), cur_jinbi, Helpers.Language(40007), typeStr);
            }
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.YesOrNo, str, Helpers.Language(70002),
            () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            }, Helpers.Language(70001), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                SendMessage(3);
            });
        }
    }

    public void OnceBtn()
    {
        int ingot = 0;
        int bind = 0;
        int gold = 0;

        // Setting isOnce here sends later confirmations and SendMessage down the all-entries path.
        // This method does not reset the flag.
        SingleInstance<ResFindBackData>.instance.isOnce = true;

        // Unlike RefOnceInfo, this sums all three currencies over every entry. For example, two
        // common entries with ingot 10 and 0 and bound 0 and 5 call SetHint(10, 5, 0), which shows
        // the ingot and bound rows.
        switch (SingleInstance<ResFindBackData>.instance.curType)
        {
            case ResType.perfect:
                for (int i = 0; i < m_list.Count; i++)
                {
                    ingot += m_list[i].PerfectIngotConsume;
                    bind += m_list[i].PerfectBundIngotConsume;
                    gold += m_list[i].PerfectGoldConsume;
                }
                break;
            case ResType.common:
                for (int i = 0; i < m_list.Count; i++)
                {
                    ingot += m_list[i].CommonIngotConsume;
                    bind += m_list[i].CommonBindIngotConsume;
                    gold += m_list[i].CommonGoldConsume;
                }
                break;
        }
        SetHint(ingot, bind, gold);
    }

    public void Close(GameObject o)
    {
        // The isResFindBack flag on UIRootInstrance is cleared before the panel closes.
        MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.isResFindBack = false;
        SingleInstance<UIManager>.instance.CloseUI<UIResFindBack>(PanelShowStyle.Nomal);
    }
    private void SendMessage(int type)
    {
        // If the bag check fails, the method returns without sending; the confirmation dialog has
        // already been closed by then. The single-entry path checks the bag with 4 and sends
        // cur_map's id. The all-entries path sizes the bag check with NeedNumBag and sends every
        // entry's id with the same money type.
        if (!SingleInstance<ResFindBackData>.instance.isOnce)
        {
            if (Helpers.BagIsFull(4, true))
                return;
            c2gs_resource_recovery_commen c2gs = new c2gs_resource_recovery_commen();
            c2gs.id = SingleInstance<ResFindBackData>.instance.cur_map.m_ID;
            c2gs.money_type = type;
            c2gs.recovery_type = (int)SingleInstance<ResFindBackData>.instance.curType;
            SingleInstance<MapServer>.instance.Send(c2gs, GameCode.cmd_c2gs_resource_recovery_commen);
            Debug.LogError("发送数据到服务器");
        }
        else
        {
            if (Helpers.BagIsFull(NeedNumBag(), true))
                return;

            c2gs_resource_recovery_akey c2gs = new c2gs_resource_recovery_akey();
            // The id list is cleared before it is filled, so it holds exactly one item per entry
            // in the singleton's list.
            c2gs.id_money_info.Clear();
            for (int i = 0; i < SingleInstance<ResFindBackData>.instance.m_list.Count; i++)
            {
                id_list_info id_info = new id_list_info();
                id_info.id = SingleInstance<ResFindBackData>.instance.m_list[i].m_ID;
                id_info.money_type = type;
                c2gs.id_money_info.Add(id_info);
            }
            c2gs.recovery_type = (int)SingleInstance<ResFindBackData>.instance.curType;
            SingleInstance<MapServer>.instance.Send(c2gs, GameCode.cmd_c2gs_resource_recovery_akey);
            Debug.LogError("发送一键数据到服务器");
        }

    }

    private int NeedNumBag()
    {
        // This counts the distinct item ids across the reward lists of the current type. Lists are
        // first deduplicated by reference, because List.Contains on List<AwardMap> uses reference
        // equality, and then item ids are deduplicated. For example, lists holding items 101 and
        // 102, and 102 and 103, give 3.
        List<int> r = new List<int>();
        List<List<AwardMap>> maps = new List<List<AwardMap>>();
        switch (SingleInstance<ResFindBackData>.instance.curType)
        {
            case ResType.common:
                for (int i = 0; i < m_list.Count; i++)
                {
                    if (!maps.Contains(m_list[i].CommonList))
                        maps.Add(m_list[i].CommonList);
                }
                break;
            case ResType.perfect:
                for (int i = 0; i < m_list.Count; i++)
                {
                    if (!maps.Contains(m_list[i].PerfectList))
                        maps.Add(m_list[i].PerfectList);
                }
                break;
        }

        for (int i = 0; i < maps.Count; i++)
        {
            for (int j = 0; j < maps[i].Count; j++)
            {
                if (!r.Contains(maps[i][j].ItemId))
                    r.Add(maps[i][j].ItemId);
            }
        }
        return r.Count;
    }
}
