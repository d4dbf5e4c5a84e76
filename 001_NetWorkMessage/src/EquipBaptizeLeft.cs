/*
 * Drives the left panel of the equipment baptize screen. It shows the selected equipment with its
 * current attributes and the candidate attributes from the last baptize, shows the cost in the
 * chosen currency, and sends the baptize and replace requests to the map server. It is steered
 * through UIEventManager: EquipBaptizeItemChange picks an item, EquipBaptizeItemLock reprices
 * locks, EquipBaptizeRecaver clears the panel, and EquipBaptizeResult applies a server result.
 * mCurrentItem, type and BodyOrBag are shared by every handler, and type also decides which
 * balance is checked and which price is shown. After a result is applied, EquipBaptizeRef is
 * raised so the equipment list redraws.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SingleInstance;

public class EquipBaptizeLeft : MonoBehaviour
{
    /// <summary>
    /// Sent as the request index. It is 2 when the current item's ID is in
    /// Helpers.instance.equipNum and 1 otherwise, and it is reset to 1 when the panel is cleared.
    /// </summary>
    private int BodyOrBag = 1;
    private const string coin_sprite = "1icon_jingbi";
    private const string gold_sprite = "1icon_yuanbao";
    private const string bindgold_sprite = "1icon_jinquan";

    /// <summary>
    /// Selected payment mode, also sent as the request type. Mode 1 is coin, checked against
    /// m_bindCoin and priced by m_coin. Mode 2 is gold, checked against m_gold and priced by
    /// m_gold. Mode 3 is bound gold, checked against m_bindGold and priced by m_bindgold.
    /// </summary>
    int type = 1;

    //装备Icon
    [SerializeField]
    protected UISprite mIcon;
    //装备背景特效
    [SerializeField]
    private GameObject m_strangleBackObj;
    //装备品质
    [SerializeField]
    protected UISprite mQua;
    //装备名称
    [SerializeField]
    protected UILabel mName;
    //装备强化等级
    [SerializeField]
    protected UILabel mStrengLevel;

    //原始属性
    [SerializeField]
    protected BaptizeAttribute[] mOldAttribute;
    //新属性
    [SerializeField]
    protected BaptizeAttribute[] mNewAttribute;
    //更换方式
    [SerializeField]
    protected UILabel mLockNum;
    [SerializeField]
    protected UILabel mCoinNum;
    [SerializeField]
    protected UISprite mCoinType;
    [SerializeField]
    protected GameObject mCoinLock;

    [SerializeField]
    protected UIToggle mUseCoin;

    [SerializeField]
    protected UIToggle mUseGold;
    [SerializeField]
    protected UIToggle mUseBindGold;
    [SerializeField]
    private Prop mEquipProp;
    [SerializeField]
    private GameObject m_Title;//开光成功文字

    /// <summary>
    /// Lock cost for each number of locked attributes: entry n-1 is the cost for n locks. It is
    /// null until EquipBaptizeItemLock parses it, and it is nulled again whenever the item or its
    /// attributes are reset.
    /// </summary>
    private int[] lockNum;

  
    /// <summary>
    /// Item being baptized. When it is null, the baptize and replace buttons return without doing
    /// anything.
    /// </summary>
    private Item mCurrentItem;

    /// <summary>
    /// Subscriptions are made once in Awake and removed only in OnDestroy, so handlers still run
    /// while the panel is disabled.
    /// </summary>
    void Awake()
    {
        UIEventManager.instance.AddEvent(UIEventEnum.EquipBaptizeRecaver, Recaver);
        UIEventManager.instance.AddEvent<EquipMent>(UIEventEnum.EquipBaptizeItemChange, EquipBaptizeItemChang);
        UIEventManager.instance.AddEvent(UIEventEnum.EquipBaptizeItemLock, EquipBaptizeItemLock);
        UIEventManager.instance.AddEvent<IList<ProtoNetWorkMessage.properity>, bool, int>(UIEventEnum.EquipBaptizeResult, EquipBaptizeResult);
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<EquipMent>(UIEventEnum.EquipBaptizeItemChange, EquipBaptizeItemChang);
        UIEventManager.instance.RemoveEvent(UIEventEnum.EquipBaptizeItemLock, EquipBaptizeItemLock);
        UIEventManager.instance.RemoveEvent(UIEventEnum.EquipBaptizeRecaver, Recaver);
        UIEventManager.instance.RemoveEvent<IList<ProtoNetWorkMessage.properity>, bool, int>(UIEventEnum.EquipBaptizeResult, EquipBaptizeResult);
    }

    /// <summary>
    /// Baptize button. It reads the price back from the cost label with NGUI markup stripped
    /// instead of recomputing it. If the label does not parse, for example when it is blank because
    /// no config exists, the balance checks are skipped and the request is still sent. In mode 1, a
    /// coin shortfall offers a hint whose confirm opens UIGetPath. In mode 2, a gold shortfall
    /// shows the no-gold hint. Mode 3 has no balance check here.
    /// </summary>
    public void UseCoinBtnCallBack()
    {
        if (mCurrentItem == null)
        {
            return;
        }
        int checkInt = 0;
        bool bCheck = int.TryParse(NGUIText.StripSymbols(mCoinNum.text), out checkInt);
        if (bCheck && type == 2 && checkInt > SingleInstance<GameGlobalData>.instance.playerData.m_gold)
        {
            UIHelper.ShowNoGold();
            return;
        }
        else if (bCheck && type == 1 && checkInt > SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin)
        {
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(
                      HintType.YesOrNoWithTitle, SingleInstance<LanguageManager>.instance.GetValueById(90046),
                      SingleInstance<LanguageManager>.instance.GetValueById(70002),
                      () =>
                      {
                          SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                      },
                      SingleInstance<LanguageManager>.instance.GetValueById(901091),
                      () =>
                      {
                          SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                          UIGetPath.m_itemId = 80000004;
                          SingleInstance<UIManager>.instance.OpenUI<UIGetPath>(PanelShowStyle.Nomal);
                      });
            return;
        }

        // In mode 3, an item whose Bind is 0 needs confirmation first, and the request is built
        // and sent only inside the confirm callback.
        if (type == 3 && mCurrentItem.Bind == 0)
        {
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(
                   HintType.YesOrNoWithTitle,Helpers.instance.GetLanguageString(300101),
                   SingleInstance<LanguageManager>.instance.GetValueById(70002),
                   () =>
                   {
                       SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                   },
                   SingleInstance<LanguageManager>.instance.GetValueById(70001),
                   () =>
                   {
                       SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                       ProtoNetWorkMessage.c2gs_equip_xilian baptizeattr = new ProtoNetWorkMessage.c2gs_equip_xilian();
                       baptizeattr.index = BodyOrBag;
                       baptizeattr.equip_id = mCurrentItem.ID;
                       baptizeattr.type = type;
                       List<int> keys = new List<int>();
                       mCurrentItem.GetRandAttributeKey(ref keys);
                       // Locked slots are sent as attribute keys. keys[i] is paired with
                       // mOldAttribute[i] by position, so GetRandAttributeKey must return keys in
                       // the same order as the attribute strings that were drawn. For example,
                       // with slots 0 and 2 locked, fix_props receives keys[0] and keys[2].
                       for (int i = 0; i < mOldAttribute.Length; ++i)
                       {
                           if (mOldAttribute[i].Lock)
                           {
                               baptizeattr.fix_props.Add(keys[i]);
                           }
                       }
                       SingleInstance<MapServer>.instance.Send(baptizeattr, ProtoNetWorkMessage.GameCode.cmd_c2gs_equip_xilian);
                       AudioPlayHelper.PlaySFX(4013);


                   });
        }
        else
        {
            // Same request as the confirm branch, sent at once.
            ProtoNetWorkMessage.c2gs_equip_xilian baptizeattr = new ProtoNetWorkMessage.c2gs_equip_xilian();
            baptizeattr.index = BodyOrBag;
            baptizeattr.equip_id = mCurrentItem.ID;
            baptizeattr.type = type;
            List<int> keys = new List<int>();
            mCurrentItem.GetRandAttributeKey(ref keys);
            for (int i = 0; i < mOldAttribute.Length; ++i)
            {
                if (mOldAttribute[i].Lock)
                {
                    baptizeattr.fix_props.Add(keys[i]);
                }
            }
            SingleInstance<MapServer>.instance.Send(baptizeattr, ProtoNetWorkMessage.GameCode.cmd_c2gs_equip_xilian);
            AudioPlayHelper.PlaySFX(4013);
        }
    }

    /// <summary>
    /// Handles the three payment toggles, told apart by GameObject name; any name other than
    /// UseCoin or UseGold counts as bound gold. Only the toggle turning on acts, so the toggle
    /// turning off leaves type as set. The cost label shows the config price for the mode, tagged
    /// ff2a00 when the player's balance is below it and fff9db otherwise. For example, a price of
    /// 200 with 150 balance shows [ff2a00]200[-].
    /// </summary>
    public void UseTypeChangeCallBack(UIToggle toggle)
    {
        if (toggle.name.Equals("UseCoin"))
        {
            if (toggle.value)
            {
                mCoinLock.SetActive(false);
                type = 1;
                mCoinType.spriteName = coin_sprite;

                if (mCurrentItem != null)
                {
                    XilianDef data = XilianDefManager.instance.GetDataByID(mCurrentItem.ItemID);
                    if (data != null)
                    {
                        if (Helpers.playerData.m_bindCoin < data.m_coin)
                        {
                            mCoinNum.text = "[ff2a00]" + data.m_coin.ToString() + "[-]";
                        }
                        else
                        {
                            mCoinNum.text = "[fff9db]" + data.m_coin.ToString() + "[-]";
                        }

                    }
                    else
                    {
                        // No baptize config exists for this item, so the cost is blank and
                        // UseCoinBtnCallBack will skip its balance check.
                        mCoinNum.text = string.Empty;
                    }
                }
            }

        }
        else if (toggle.name.Equals("UseGold"))
        {
        if (toggle.value)
            {
                mCoinLock.SetActive(false);
            type = 2;
            mCoinType.spriteName = gold_sprite;

            if (mCurrentItem != null)
            {
                XilianDef data = XilianDefManager.instance.GetDataByID(mCurrentItem.ItemID);
                if (data != null)
                {
                    if (Helpers.playerData.m_gold < data.m_gold)
                    {
                        mCoinNum.text = "[ff2a00]" + data.m_gold.ToString() + "[-]";
                    }
                    else
                    {
                        mCoinNum.text = "[fff9db]" + data.m_gold.ToString() + "[-]";
                    }
                }
                else
                {
                    mCoinNum.text = string.Empty;
                }
            }
        }
        }
        else
        {
            if (toggle.value)
            {
                // Bound-gold mode shows mCoinLock and reuses the gold sprite as the currency icon.
                mCoinLock.SetActive(true);
                type = 3;
                mCoinType.spriteName = gold_sprite;

                if (mCurrentItem != null)
                {
                    XilianDef data = XilianDefManager.instance.GetDataByID(mCurrentItem.ItemID);
                    if (data != null)
                    {

                        if (Helpers.playerData.m_bindGold < data.m_bindgold)
                        {
                            mCoinNum.text = "[ff2a00]" + data.m_bindgold.ToString() + "[-]";
                        }
                        else
                        {
                            mCoinNum.text = "[fff9db]" + data.m_bindgold.ToString() + "[-]";
                        }
                    }
                    else
                    {
                        mCoinNum.text = string.Empty;
                    }
                }

            }
        }
    }

    /// <summary>
    /// Replace button. It sends only the index and the equipment ID, with no lock or payment data.
    /// </summary>
    public void SureBtnCallBack()
    {

        if (mCurrentItem == null)
        {
            return;
        }
        ProtoNetWorkMessage.c2gs_equip_replace_prop baptizeattr = new ProtoNetWorkMessage.c2gs_equip_replace_prop();
        baptizeattr.index = BodyOrBag;
        baptizeattr.equip_id = mCurrentItem.ID;
        SingleInstance<MapServer>.instance.Send(baptizeattr, ProtoNetWorkMessage.GameCode.cmd_c2gs_equip_replace_prop);

    }




    /// <summary>
    /// Handles a pick from the equipment list. A null equipment, or one without an item, clears the
    /// whole panel. Picking the item already shown is ignored, so its locks and cost survive.
    /// Otherwise the lock state is reset before the new item is drawn.
    /// </summary>
    void EquipBaptizeItemChang(EquipMent _equip)
    {
        Item item = null;
        if (_equip != null)
        {
            item = _equip.m_Item;
        }

        if (_equip == null || item == null)
        {
            Recaver();
            return;
        }

        if(item.Equals(mCurrentItem))
        {
            return;
        }

        mCurrentItem = item;
        
        // The lock counters live on Helpers.instance and are shared with the code that handles
        // lock toggles. Both are zeroed here, and CurrentLockMax is set again from the config
        // further down.
        Helpers.instance.CurrentLockMax = 0;
        Helpers.instance.CurrentLockNum = 0;
        lockNum = null;

        mLockNum.text = "[fff9db]0[-]";

        // Icon and quality are drawn through mEquipProp from the equipment and its stack count.
        PropData prop = new PropData(_equip, item.number, false);
        mEquipProp.Set(prop);
        mName.text = Helpers.instance.GetStringByQuality(item.Name, item.Quality, null) + "Lv" + item.EquipLevel.ToString();
        m_strangleBackObj.SetActive(true);
        if (_equip.m_curStrongLv <= 0)
        {
            mStrengLevel.text = "+0";
        }
        else
        {
            mStrengLevel.text = "+" + _equip.m_curStrongLv;
        }
        // Each attribute string is a name:value pair split on ':'; part 0 becomes the name and
        // part 1 the value. Slots past the list length are hidden, and entries past the slot count
        // are not shown. For example, three attributes with four slots show slots 0–2 and hide
        // slot 3.
        List<string> attributes = new List<string>();
        List<string> baptizeAttributes = new List<string>();
        item.GetRandAttribute(ref attributes);
        item.GetRandBaptizeAttribute(ref baptizeAttributes);


        for (int i = 0; i < mOldAttribute.Length; ++i)
        {
            if (i < attributes.Count)
            {
                string[] temp = attributes[i].Split(':');
                mOldAttribute[i].SetData(temp[0], temp[1]);
                mOldAttribute[i].SetVisiable(true);
                // RecaverState is called only on old slots, the ones whose Lock flag is read when
                // sending.
                mOldAttribute[i].RecaverState();
            }
            else
            {
                mOldAttribute[i].SetVisiable(false);
            }
        }

        for (int i = 0; i < mNewAttribute.Length; ++i)
        {
            if (i < baptizeAttributes.Count)
            {
                string[] temp = baptizeAttributes[i].Split(':');
                mNewAttribute[i].SetData(temp[0], temp[1]);
                mNewAttribute[i].SetVisiable(true);
            }
            else
            {
                mNewAttribute[i].SetVisiable(false);
            }
        }

        // m_fix_num sets how many attributes may be locked. The cost label follows the same rule
        // as UseTypeChangeCallBack for the current type.
        XilianDef data = XilianDefManager.instance.GetDataByID(item.ItemID);
        if (data != null)
        {
            Helpers.instance.CurrentLockMax = data.m_fix_num;

            if (type == 1)
            {
                if (Helpers.playerData.m_bindCoin < data.m_coin)
                {
                    mCoinNum.text = "[ff2a00]" + data.m_coin.ToString() + "[-]";
                }
                else
                {
                    mCoinNum.text = "[fff9db]" + data.m_coin.ToString() + "[-]";
                }
            }
            else if (type == 2)
            {
                if (Helpers.playerData.m_gold < data.m_gold)
                {
                    mCoinNum.text = "[ff2a00]" + data.m_gold.ToString() + "[-]";
                }
                else
                {
                    mCoinNum.text = "[fff9db]" + data.m_gold.ToString() + "[-]";
                }
            }
            else
            {
                if (Helpers.playerData.m_bindGold < data.m_bindgold)
                {
                    mCoinNum.text = "[ff2a00]" + data.m_bindgold.ToString() + "[-]";
                }
                else
                {
                    mCoinNum.text = "[fff9db]" + data.m_bindgold.ToString() + "[-]";
                }
            }
        }
        else
        {
            mCoinNum.text = string.Empty;
        }
		// BodyOrBag is decided last, from whether the item's ID is in equipNum.
		if (Helpers.instance.equipNum.Contains (mCurrentItem.ID))
        {
            BodyOrBag = 2;
        }
        else
        {
            BodyOrBag = 1;
        }
    }

    /// <summary>
    /// Redraws the panel after a server result. With b false, the main attributes were replaced, so
    /// everything is redrawn like a fresh pick, resetting locks and cost. With b true, only the
    /// candidate column is redrawn, so the locks and the old column stay as they were. In both
    /// cases EquipBaptizeRef is raised, which makes EquipBaptizeRight rebuild its list.
    /// </summary>
    void UpdateBaptizeItem(bool b)
    {
        if (mCurrentItem == null)
        {
            return;
        }

        if (!b)
        {
            Helpers.instance.CurrentLockMax = 0;
            Helpers.instance.CurrentLockNum = 0;
            lockNum = null;

            mLockNum.text = "[fff9db]0[-]";

            // Unlike EquipBaptizeItemChang, this path sets the icon and quality sprites directly
            // instead of going through mEquipProp.
            mIcon.spriteName = mCurrentItem.Icon;
            mQua.spriteName = Helpers.instance.GetQualityIconName(mCurrentItem.Quality);
            mName.text = Helpers.instance.GetStringByQuality(mCurrentItem.Name, mCurrentItem.Quality, null) + "Lv" + mCurrentItem.EquipLevel.ToString();
            m_strangleBackObj.SetActive(true);
            List<string> attributes = new List<string>();
            List<string> baptizeAttributes = new List<string>();
            mCurrentItem.GetRandAttribute(ref attributes);
            mCurrentItem.GetRandBaptizeAttribute(ref baptizeAttributes);


            for (int i = 0; i < mOldAttribute.Length; ++i)
            {
                if (i < attributes.Count)
                {
                    string[] temp = attributes[i].Split(':');
                    mOldAttribute[i].SetData(temp[0], temp[1]);
                    mOldAttribute[i].SetVisiable(true);
                    mOldAttribute[i].RecaverState();
                }
                else
                {
                    mOldAttribute[i].SetVisiable(false);
                }
            }

            for (int i = 0; i < mNewAttribute.Length; ++i)
            {
                if (i < baptizeAttributes.Count)
                {
                    string[] temp = baptizeAttributes[i].Split(':');
                    mNewAttribute[i].SetData(temp[0], temp[1]);
                    mNewAttribute[i].SetVisiable(true);
                }
                else
                {
                    mNewAttribute[i].SetVisiable(false);
                }
            }

            XilianDef data = XilianDefManager.instance.GetDataByID(mCurrentItem.ItemID);
            if (data != null)
            {
                Helpers.instance.CurrentLockMax = data.m_fix_num;
                if (type == 1)
                {
                    if (Helpers.playerData.m_bindCoin < data.m_coin)
                    {
                        mCoinNum.text = "[ff2a00]" + data.m_coin.ToString() + "[-]";
                    }
                    else
                    {
                        mCoinNum.text = "[fff9db]" + data.m_coin.ToString() + "[-]";
                    }
                }
                else if (type == 2)
                {
                    if (Helpers.playerData.m_gold < data.m_gold)
                    {
                        mCoinNum.text = "[ff2a00]" + data.m_gold.ToString() + "[-]";
                    }
                    else
                    {
                        mCoinNum.text = "[fff9db]" + data.m_gold.ToString() + "[-]";
                    }
                }
                else
                {
                    if (Helpers.playerData.m_bindGold < data.m_bindgold)
                    {
                        mCoinNum.text = "[ff2a00]" + data.m_bindgold.ToString() + "[-]";
                    }
                    else
                    {
                        mCoinNum.text = "[fff9db]" + data.m_bindgold.ToString() + "[-]";
                    }
                }
            }
            else
            {
                mCoinNum.text = string.Empty;
            }
        }
        else
        {
            List<string> baptizeAttributes = new List<string>();
            mCurrentItem.GetRandBaptizeAttribute(ref baptizeAttributes);
            for (int i = 0; i < mNewAttribute.Length; ++i)
            {
                if (i < baptizeAttributes.Count)
                {
                    string[] temp = baptizeAttributes[i].Split(':');
                    mNewAttribute[i].SetData(temp[0], temp[1]);
                    mNewAttribute[i].SetVisiable(true);
                }
                else
                {
                    mNewAttribute[i].SetVisiable(false);
                }
            }
        }

        UIEventManager.instance.OnEvent(UIEventEnum.EquipBaptizeRef);
    }


    /// <summary>
    /// Recomputes the lock cost after a lock change. m_fix_cost is a ';'-separated list of
    /// ','-separated entries, and field 1 of each entry is the cost, so "1,10;2,30" gives lockNum
    /// [10, 30]. A field that fails to parse becomes 0. When m_fix_cost is empty, lockNum keeps
    /// whatever it already held. The shown cost is lockNum[CurrentLockNum - 1], checked against
    /// m_gold: with 2 locks and 25 gold, the label shows 30 tagged ff2a00.
    /// </summary>
    void EquipBaptizeItemLock()
    {

        if (mCurrentItem == null)
        {
            return;
        }

        XilianDef data = XilianDefManager.instance.GetDataByID(mCurrentItem.ItemID);
        if (data == null)
        {
            return;
        }

        Helpers.instance.CurrentLockMax = data.m_fix_num;

        if (!data.m_fix_cost.Equals(string.Empty))
        {
            string[] lockSetting = data.m_fix_cost.Split(';');
            lockNum = new int[lockSetting.Length];

            for (int i = 0; i < lockSetting.Length; ++i)
            {
                int.TryParse(lockSetting[i].Split(',')[1], out lockNum[i]);
            }
        }

        if (lockNum == null || lockNum.Length <= 0)
        {
            return;
        }
        if (Helpers.instance.CurrentLockNum == 0)
        {
            mLockNum.text = "[fff9db]0[-]";
        }
        else
        {
            if (lockNum[Helpers.instance.CurrentLockNum - 1] == 0)
            {
                mLockNum.text = "[fff9db]0[-]";
            }
            if (Helpers.playerData.m_gold < lockNum[Helpers.instance.CurrentLockNum - 1])
            {
                mLockNum.text = "[ff2a00]" + lockNum[Helpers.instance.CurrentLockNum - 1].ToString() + "[-]";
            }
            else
            {
                mLockNum.text = "[fff9db]" + lockNum[Helpers.instance.CurrentLockNum - 1].ToString() + "[-]";
            }
        }


    }

    /// <summary>
    /// Returns the panel to no selection. It hides every slot, blanks the cost, zeros the lock
    /// counters, and sets the coin toggle on with the other two off.
    /// </summary>
    void Recaver()
    {
        mCurrentItem = null;
        BodyOrBag = 1;
        mIcon.spriteName = string.Empty;
        mQua.spriteName = string.Empty;
        mName.text = string.Empty;
        m_strangleBackObj.SetActive(false);
        mStrengLevel.text = string.Empty;

        for (int i = 0; i < mOldAttribute.Length; ++i)
        {
            mOldAttribute[i].SetVisiable(false);
        }

        for (int i = 0; i < mNewAttribute.Length; ++i)
        {
            mNewAttribute[i].SetVisiable(false);
        }

        mLockNum.text = "[fff9db]0[-]";
        mCoinNum.text = string.Empty;

        Helpers.instance.CurrentLockMax = 0;
        Helpers.instance.CurrentLockNum = 0;
        lockNum = null;

        
        mUseCoin.Set(true);
        mUseGold.Set(false);
        mUseBindGold.Set(false);

        // The m_Title object is faded in only while the parent object is active; TitleStop fades
        // it out again later.
        if (transform.parent.gameObject.activeSelf)
        {
            UICommon.UICommonMethod.TweenAlphaBegin(m_Title, 0.1f, 1f);
            m_Title.SetActive(true);
            StartCoroutine(TitleStop());
        }
    }


    /// <summary>
    /// Applies a server result to the player's own copy of the item. The item is looked up by ID
    /// first in the package and then in worn equipment, and mCurrentItem is replaced by that copy.
    /// With b true, lis becomes the new candidate attributes. With b false, lis becomes the main
    /// attributes and the candidates are cleared. bind is written to the item, which decides
    /// whether mode 3 asks for confirmation next time.
    /// </summary>
    void EquipBaptizeResult(IList<ProtoNetWorkMessage.properity> lis,bool b,int bind)
    {
        Item item = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageItemByID(this.mCurrentItem.ID);
        if (item == null)
            item = SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMentItemByID(this.mCurrentItem.ID);
        if (item != null)
        {
            if (b)
                item.ChangeRandBaptizeAttribute(lis);
            else
            {
                item.ChangeRandAttribute(lis);
                item.GetRandBaptizeAttirbute.Clear();
            }
            item.Bind = bind;
            this.mCurrentItem = item;
            UpdateBaptizeItem(b);

            AudioPlayHelper.PlaySFX(4013);
        }
        else
        {
            UnityCommon.DebugTools.DebugHelper.LogError(UnityCommon.DebugTools.DebugTypeEnum.UI, "error is baptize: item is null; package notfind, equipment notfind", true);
        }
    }

    /// <summary>
    /// Waits 3.5 seconds, then fades m_Title from alpha 1 to 0.
    /// </summary>
    IEnumerator TitleStop()
    {
        yield return new WaitForSeconds(3.5f);
        UICommon.UICommonMethod.TweenAlphaBegin(m_Title, 1f, 0f);
        StopCoroutine(TitleStop());
    }
}
