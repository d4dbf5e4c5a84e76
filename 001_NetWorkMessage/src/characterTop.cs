/*
 * Drives the top strip of the character bag window, covering the currency labels, the bag fill
 * count and the buttons for close, shop, sort, warehouse and two more shop pages. Start loads one
 * shop NPC definition and subscribes InitData to the money-change event, so the currency labels
 * refresh whenever that event fires. ShopBtnCallBack and AHouseBtn share the same gate, a month
 * card or a VIP level, before they build a shop list from the NPC's sell data into the static
 * UIShopData and open UIShop. Sorting sends a request and then locks the button for a countdown
 * that ChangeTime runs once per second.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SingleInstance;
using ProtoNetWorkMessage;

/// <summary>
/// 背包主界面的顶部公共信息处理
/// 标题：
/// 货币：金币，绑定金币，元宝，绑定元宝
/// 按键：商店，仓库，整理，帮派仓库
/// </summary>
public class characterTop : MonoBehaviour
{
    /// <summary>
    /// Filled in Start from m_shopID, and its m_sell list supplies the shop items; while it is null
    /// the shop buttons skip building a list.
    /// </summary>
    private NpcDef def;
    //金币
    [SerializeField]
    private UILabel m_gold;
    //绑定金币
    [SerializeField]
    private UILabel m_bindgold;
    //元宝
    [SerializeField]
    private UILabel m_shoe;
    //绑定元宝
    [SerializeField]
    private UILabel m_bindshoe;
    //背包格子数
    [SerializeField]
    private UILabel m_BagNum;

    //整理按钮
    [SerializeField]
    private UIButton m_SortBtn;
    //整理文字
    [SerializeField]
    private UILabel m_SortLabel;

    //商店npc
    private int m_shopID = 59999;

    //仓库
    [SerializeField]
    private characterWHousePanel m_WHousePanel;

    //是否可以点击
    private bool ChangeOk = true;
    //倒计时
    private int time = 10;


    void Start()
    {
        // The lookup runs before any button can be clicked, so the shop callbacks can rely on def
        // being settled.
        this.def = NpcDefManager.instance.GetDataByID(this.m_shopID);
        UIEventManager.instance.AddEvent<PlayerData>(UIEventEnum.MainPlayerMoneyChange, this.InitData);
        // Called once by hand so the labels show current values before the first money-change
        // event arrives.
        this.InitData(GameGlobalData.instance.playerData);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitData(PlayerData data)
    {
        //绑定铜钱        
        if (this.m_bindgold)
        {
            // The data argument is not read; every label takes its text from UIHelper, and each
            // label is null-checked so an unassigned field is skipped.
            m_bindgold.text = UIHelper.GetCoin(false);
        }
        //元宝
        if (this.m_shoe)
        {
            m_shoe.text = UIHelper.GetGold(false);
        }
        //绑定元宝
        if (this.m_bindshoe)
        {
            m_bindshoe.text = UIHelper.GetBindGold(false);
        }
    }

    /// <summary>
    /// 关闭背包
    /// </summary>
    public void ClostBtnCallBack()
    {
        UIManager.instance.CloseUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal);
        // Restores the bottom button bar after the bag closes; the event passes true with no
        // completion callback.
        UIRootInstrance.instance.bIsBottomFlag = true;
        UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, true, null);
    }

    /// <summary>
    /// 商店
    /// </summary>
    public void ShopBtnCallBack()
    {
        //特权未开启
        if (Helpers.globalVariable.m_shopself_viplevel < 0)
        {
            // A negative required VIP level means the shop is gated by the month card instead of
            // by VIP level.
            PointCardActivityDataBase cardActivity = ActivityManager.instance.GetActivity(Activity_Type.MonthCard) as PointCardActivityDataBase;
            if (!cardActivity.isBuy2)  //月卡未开启
            {
                // The first button only closes the hint, and the second closes it and opens
                // recharge, passing the UIMainCharacter type name.
                UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.Hint12, Helpers.Language(Define.ID_Buy_MouthCard), Helpers.Language(70002), delegate()
                {
                    UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                }, Helpers.Language(70001), delegate()
                {
                    UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    Helpers.instance.OpenRecharge(typeof(UIMainCharacter).ToString());
                });
                return;
            }
        }
        else
        {
            // For example, with a required level of 3 and a player at level 2, a message formatted
            // with 3 is raised and the shop stays closed.
            if (Helpers.playerData.VipLevel < Helpers.globalVariable.m_shopself_viplevel)
            {
                UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, string.Format(Helpers.Language(902305), Helpers.globalVariable.m_shopself_viplevel));
                return;
            }
        }

        if (this.def != null)
        {
            List<ShopItemData> shop = new List<ShopItemData>();
            // Each decoded id becomes an Item wrapped in a ShopItemData, kept in decode order.
            int[] sell = Helpers.instance.NormalDecodeToInt(this.def.m_sell);
            for (int i = 0; i < sell.Length; i++)
            {
                shop.Add(new ShopItemData(new Item(sell[i])));
            }

            // UIShop reads these statics, so they must be set before OpenUI<UIShop> below.
            UIShopData.m_CurrentType = 1;
            UIShopData.m_NpcID = this.def.m_id;
            UIShopData.m_ShopList = shop;

            UIManager.instance.CloseUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal);
            UIManager.instance.OpenUI<UIShop>(PanelShowStyle.Nomal);

            // Marks the shop as opened from the bag.
            Helpers.instance.IsOpenBagShop = true;
        }
    }

    /// <summary>
    /// 整理
    /// </summary>
    public void SortBtnCallBack()
    {
        if (ChangeOk)
        {
            // ChangeOk blocks repeat requests during the cooldown, because the button is disabled
            // in the same step.
            ProtoNetWorkMessage.c2gs_bag_sort sort = new ProtoNetWorkMessage.c2gs_bag_sort();
            sort.type = 1;
            MapServer.instance.Send(sort, ProtoNetWorkMessage.GameCode.cmd_c2gs_bag_sort);
            this.m_SortBtn.isEnabled = false;
            ChangeOk = false;
            this.m_SortLabel.text = time.ToString();
            this.m_SortLabel.color = Color.red;
            // The first tick comes after one second and then repeats every second until ChangeTime
            // cancels it.
            InvokeRepeating("ChangeTime", 1, 1);
        }
    }

    /// <summary>
    /// 仓库
    /// </summary>
    public void WHouseBtn()
    {
        m_WHousePanel.OnShow();
    }


    public void AHouseBtn()
    {
        // Any exception thrown inside this block is caught and dropped, so the click simply ends.
        try
        {
            //特权未开启
            if (Helpers.globalVariable.m_shopself_viplevel < 0)
            {
                PointCardActivityDataBase cardActivity = ActivityManager.instance.GetActivity(Activity_Type.MonthCard) as PointCardActivityDataBase;
                if (!cardActivity.isBuy2)  //月卡未开启
                {
                    UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.Hint12, Helpers.Language(Define.ID_Buy_MouthCard), Helpers.Language(70002), delegate()
                    {
                        UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    }, Helpers.Language(70001), delegate()
                    {
                        UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                        Helpers.instance.OpenRecharge(typeof(UIMainCharacter).ToString());
                    });
                    return;
                }
            }
            else
            {
                if (Helpers.playerData.VipLevel < Helpers.globalVariable.m_shopself_viplevel)
                {
                    UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, string.Format(Helpers.Language(902305), Helpers.globalVariable.m_shopself_viplevel));
                    return;
                }
            }

            // The shop opens even when def is null, with whatever list UIShopData already holds.
            if (this.def != null)
            {
                List<ShopItemData> shop = new List<ShopItemData>();
                int[] sell = Helpers.instance.NormalDecodeToInt(this.def.m_sell);
                for (int i = 0; i < sell.Length; i++)
                {
                    shop.Add(new ShopItemData(new Item(sell[i])));
                }
                UIShopData.m_NpcID = this.def.m_id;
                UIShopData.m_ShopList = shop;
            }

            UIManager.instance.CloseUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal);
            // Opens the shop on page 2, and PushRelevan ties UIShop to UIMainCharacter.
            UIManager.instance.OpenUI<UIShop>(PanelShowStyle.Nomal).OpenThis(2);
            UIManager.instance.PushRelevan<UIShop, UIMainCharacter>();
        }
        catch (System.Exception)
        {
        }
    }

    public void HCHouseBtn()
    {
        // Opens the shop on page 4 without the month card or VIP gate.
        UIManager.instance.CloseUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal);
        UIManager.instance.OpenUI<UIShop>(PanelShowStyle.Nomal).OpenThis(4);
        UIManager.instance.PushRelevan<UIShop, UIMainCharacter>();
    }

    //整理倒计时
    private void ChangeTime()
    {
        // Starting from 10, the tenth tick reaches 0, and the label reads 9, 8, … 1 before that.
        time--;
        if (time <= 0)
        {
            this.m_SortBtn.isEnabled = true;
            ChangeOk = true;
            // Reset here so the next sort counts down from 10 again.
            time = 10;
            this.m_SortLabel.text = Helpers.instance.GetLanguageString(800019);
            // The RGB values 222, 209 and 190 are divided by 255 to map them into Unity's 0–1
            // color range.
            this.m_SortLabel.color = new Color(222 / 255f, 209 / 255f, 190 / 255f, 1);
            CancelInvoke("ChangeTime");
        }
        else
        {
            this.m_SortLabel.text = time.ToString();
        }
    }

    void FixedUpdate()
    {
        // Refreshed every physics step, so 37 items in 60 grids shows as "37/60".
        this.m_BagNum.text = GameGlobalData.instance.playerData.m_items.ItemCount + "/" + GameGlobalData.instance.playerData.m_items.CurGridNum;
    }

}
