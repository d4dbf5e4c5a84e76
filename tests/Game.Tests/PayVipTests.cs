/*
 * Drives the VIP prepaid, privilege and first-pay panels against a simulated game server. Each
 * test first calls StartAsVip to reset the shared player data, main character and chosen server.
 * It then opens a panel, sends clicks to views by hierarchy path, and checks the labels shown and
 * the requests that go out. Server answers are injected with Push, and outgoing messages are read
 * with Request or Sent, so the steps run in the order click, confirm, request, push, assert. The
 * last test listens locally over HTTP to capture the form posted for a paid order.
 */
using System.Net;
using System.Text;

using SingleInstance;
using UnityEngine;
using Xunit;
using static ServerHost;

public class PayVipTests
{
    /// <summary>
    /// Root of every view path. Joined with a page name, Vip + VIPShowType.Privilege gives
    /// "UIVipPrepaid(Clone)/Privilege".
    /// </summary>
    const string Vip = "UIVipPrepaid(Clone)/";
    /// <summary>
    /// Pay list answer holding one tier, id 2. The purchase test expects it to become the SDK's
    /// default id 2 and product "pay.2".
    /// </summary>
    const string PayList = "{'pay_infos':[{'id':2,'type':0,'real_money':1200,'game_money':120,'first_pay_award':0,'extra_award':12,'isBind':0}]}";

    static PlayerData Player { get { return Helpers.playerData; } }

    /// <summary>
    /// Logged in as a VIP of the given level (the main character carries the level too).
    /// </summary>
    static void StartAsVip(int level, int gold)
    {
        // A main character is created only when none exists. Its controller is attached by hand
        // because the level is written through m_control.m_info below.
        Start();
        if (MainCharacter.instance == null)
        {
            GameObject go = new GameObject("MainCharacter");
            go.AddComponent<MainCharacter>().m_control = go.AddComponent<MainCharacterController>();
        }
        // The level goes both to the character and to the player data, since panels may read
        // either copy.
        MainCharacter.instance.m_control.m_info.VipLevel = level;
        Player.VipLevel = level;
        Player.m_gold = gold;
        Player.m_items.CurGridNum = 50;
        SingleInstance<ServerDataManager>.instance.choiceServer = new ServerData(new ProtoNetWorkMessage.gameserverinfo { id = 1, name = "s1" });
        // VipChange runs after both level copies and the gold are set.
        // VipStatesFollowTheLevelAndTheClaims shows it opens the rewards of levels up to the new
        // one.
        VIPHelper.instance.VipChange(level);
    }

    /// <summary>
    /// Opens the prepaid panel on one page and waits until that page's view exists and is active.
    /// It then lets three more frames pass before anything on it is read.
    /// </summary>
    static UIVipPrepaid OpenVip(VIPShowType page)
    {
        UIVipPrepaid ui = UI.OpenUI<UIVipPrepaid>(PanelShowStyle.CenterScaleBigNomal);
        ui.ShowVIPPanel(page);
        // The null check comes first because the page view may not exist yet while the panel
        // loads.
        Until(() => View(ui, Vip + page) != null && View(ui, Vip + page).activeSelf);
        Frames(3);
        return ui;
    }

    /// <summary>
    /// Sends OnClick straight to the view at the path without going through input, then runs two
    /// frames for the handlers to act.
    /// </summary>
    static void Click(Component ui, string path)
    {
        UICamera.Notify(View(ui, path), "OnClick", null);
        Frames(2);
    }

    static void Confirm()
    {
        // Waits for a CommonHint under the hint panel, inactive children included, because the
        // dialog may still be appearing.
        Until(() => UI.GetUI<UICommonHint>() != null && UI.GetUI<UICommonHint>().GetComponentInChildren<CommonHint>(true) != null);
        CommonHint hint = UI.GetUI<UICommonHint>().GetComponentInChildren<CommonHint>(true);
        Transform ok = hint.transform.Find("Right");
        // Presses Right when it is shown and Center otherwise, so both two-button and one-button
        // hints are confirmed.
        UICamera.Notify((ok != null && ok.gameObject.activeInHierarchy ? ok : hint.transform.Find("Center")).gameObject, "OnClick", null);
        Frames(2);
    }

    [Fact]
    public void PrivilegePageShowsTheLevelAndAClaimSendsItsRequest()
    {
        StartAsVip(2, 100);
        UIVipPrepaid ui = OpenVip(VIPShowType.Privilege);
        Assert.Equal("2", Text(ui, Vip + "VipLevel"));
        // Level 2's one-time reward (Vip table) fills the reward slots of its page.
        Assert.Equal("4", Text(ui, Vip + "Privilege/PriReward/Reward0/Number"));
        Assert.True(View(ui, Vip + "Privilege/PriReward/ReviceBtn").activeSelf);

        Click(ui, Vip + "Privilege/PriReward/ReviceBtn");
        Confirm();
        // The claim goes out only after the hint is confirmed. Its vip_level 2 is the level
        // StartAsVip set.
        Assert.Contains("\"type\":1,\"vip_level\":2", Request("c2gs_get_vip_award"));
        // The server's answer marks the level's reward taken.
        Push("gs2c_vip_info", "{'first_pay_id':0,'first_pay_state':0,'vip_award':[2],'daily_get':0,'guest_state':0}");
        // With vip_award listing level 2, the IsGet mark shows and the claim button hides.
        Assert.True(View(ui, Vip + "Privilege/PriReward/IsGet").activeSelf);
        Assert.False(View(ui, Vip + "Privilege/PriReward/ReviceBtn").activeSelf);
    }

    [Fact]
    public void AClaimCostingMoreGoldThanHeldSendsNothing()
    {
        // Same level 2 claim, but with only 5 gold: confirming must send no claim request.
        StartAsVip(2, 5);
        UIVipPrepaid ui = OpenVip(VIPShowType.Privilege);
        Click(ui, Vip + "Privilege/PriReward/ReviceBtn");
        Confirm();
        Assert.False(Sent("c2gs_get_vip_award"));
    }

    [Fact]
    public void VipStatesFollowTheLevelAndTheClaims()
    {
        StartAsVip(1, 0);
        Push("gs2c_vip_info", "{'first_pay_id':1,'first_pay_state':1,'vip_award':[0],'daily_get':1,'guest_state':1}");
        // With level 1 and the pushed info, vip_award [0] makes level 0 IsGet. Level 1 is reached
        // but not taken, so CanGet. Level 2 is above the player, so CantGet. daily_get 1 marks
        // level 1's daily reward taken.
        VIP[] datas = VIPHelper.instance.Datas;
        Assert.Equal(VipAwardState_Type.IsGet, datas[0].state);
        Assert.Equal(VipAwardState_Type.CanGet, datas[1].state);
        Assert.Equal(VipAwardState_Type.CantGet, datas[2].state);
        Assert.Equal(VipAwardState_Type.IsGet, datas[1].dailyState);
        // first_pay_state 1 is expected as the Can state, and guest_state is kept as the pushed 1.
        Assert.Equal(FistPayPrizeState_Type.Can, VIPHelper.instance.FirstpayPrizeData.prizeState);
        Assert.Equal(1, VIPHelper.instance.guestState);
        // Reaching level 2 opens that level's reward.
        VIPHelper.instance.VipChange(2);
        Assert.Equal(VipAwardState_Type.CanGet, datas[2].state);
    }

    [Fact]
    public void FirstPayClaimSendsItsTier()
    {
        StartAsVip(0, 0);
        // Tier 1 with state 1 makes the first-pay reward claimable, so clicking Button sends a
        // claim with id 1.
        Push("gs2c_vip_info", "{'first_pay_id':1,'first_pay_state':1,'vip_award':[],'daily_get':0,'guest_state':0}");
        UIFirstPay ui = UI.OpenUI<UIFirstPay>();
        Until(() => View(ui, "UIFirstPay(Clone)/Rewards") != null && View(ui, "UIFirstPay(Clone)/Rewards").activeSelf);
        Assert.Equal("5", Text(ui, "UIFirstPay(Clone)/Rewards/Grid/Prop/Number"));
        Click(ui, "UIFirstPay(Clone)/Button");
        Assert.Contains("\"id\":1", Request("c2gs_get_first_pay_award"));
    }

    [Fact]
    public void APurchaseIsAnsweredUnpaidAndGrantsNothing()
    {
        StartAsVip(0, 0);
        // Opening recharge first asks the server for the pay list. The Prepaid page is waited for
        // only after the list is pushed.
        Helpers.instance.OpenRecharge(string.Empty);
        Assert.NotNull(Request("c2gs_get_pay_list"));
        Push("gs2c_get_pay_list", PayList);
        UIVipPrepaid ui = UI.GetUI<UIVipPrepaid>();
        Until(() => View(ui, Vip + "Prepaid") != null && View(ui, Vip + "Prepaid").activeSelf);
        Frames(2);
        // PaidNode is the grid entry expected for PayList's single tier.
        Assert.True(View(ui, Vip + "Prepaid/List/Grid/PaidNode").activeSelf);

        Click(ui, Vip + "Prepaid/List/Grid/PaidNode");
        Confirm();
        // Confirming the purchase asks the server for the pay type, sending a platform field.
        Assert.Contains("\"platform\":", Request("c2gs_pay_type"));
        Push("gs2c_pay_type", "{'type':1}");
        AllSDKManager sdk = AllSDKManager.instance;
        // After pay type 1 the SDK holds tier 2 as product "pay.2" but has no purchase info and
        // closes no order. No c2gs_pay_buy is sent, so the purchase grants nothing.
        Assert.Equal(2, sdk.GetDefID());
        Assert.Equal("pay.2", sdk.m_payProduct);
        Assert.Equal(string.Empty, sdk.GetPurchaseInfo());
        Assert.Equal(0, sdk.m_closedOrders);
        Assert.False(Sent("c2gs_pay_buy"));
    }

    [Fact]
    public void APaidAnswerIsPostedToThePayServerAndClosed()
    {
        StartAsVip(0, 0);
        AllSDKManager sdk = AllSDKManager.instance;
        // Sets product "pay.2" on the SDK, which the closing event checked at the end must name.
        sdk.PayPlugin("pay.2", "Hero", "1", "12", 2, "0");
        using HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:27491/pay/");
        listener.Start();
        // Must be set before AnswerPaid, which posts to this address.
        Define.SoldeVikPayWeb = "http://127.0.0.1:27491/pay/";
        string form = null;
        // Serves exactly one request on a worker thread: it keeps the form body and answers with
        // the body "1".
        System.Threading.Tasks.Task serve = System.Threading.Tasks.Task.Run(() =>
        {
            HttpListenerContext c = listener.GetContext();
            form = new System.IO.StreamReader(c.Request.InputStream).ReadToEnd();
            byte[] ok = Encoding.UTF8.GetBytes("1");
            c.Response.OutputStream.Write(ok, 0, ok.Length);
            c.Response.Close();
        });
        // Read before the call, so the check holds whatever orders earlier steps closed on the
        // shared SDK.
        int closed = sdk.m_closedOrders;
        sdk.AnswerPaid("order7");
        // Polls until the order count rises, because the post completes on another thread.
        Until(() => sdk.m_closedOrders > closed);
        // The posted form must start with the order id as its first key.
        Assert.StartsWith("order7=", form);
        Assert.Equal(closed + 1, sdk.m_closedOrders);
        Assert.Contains("purchase order7 pay.2", sdk.m_events);
    }
}
