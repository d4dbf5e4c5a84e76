using SingleInstance;
using Xunit;
using static ServerHost;

public class CampTests
{
    [Fact]
    public void ChoosingACampSendsIt()
    {
        Start();
        UISeleteCamp ui = UI.OpenUI<UISeleteCamp>(PanelShowStyle.CenterScaleBigNomal);
        // OpenUI returns before its views exist, so the test polls until the button's view can be
        // found. Notifying a view that is not there yet would have nothing to click.
        Until(() => View(ui, "UISeleteCamp(Clone)/Shu") != null);
        UICamera.Notify(View(ui, "UISeleteCamp(Clone)/Shu"), "OnClick", null);
        // The Shu button sends camp id 2. The Random button below sends 0, so the server does the
        // choosing.
        Assert.Contains("\"camp_id\":2", Request("c2gs_choose_camp"));
        UICamera.Notify(View(ui, "UISeleteCamp(Clone)/Random"), "OnClick", null);
        Assert.Contains("\"camp_id\":0", Request("c2gs_choose_camp"));
    }

    [Fact]
    public void CampPanelShowsLeadersRankAndCounts()
    {
        Start();
        CampManager camp = SingleInstance<CampManager>.instance;
        camp.m_campID = (int)CampDef.SHU;
        // Military level 0 is expected to light the first military icon, which the last assert
        // checks.
        camp.SetMilitary(0);
        // The second leader name is empty, so its label shows the panel's placeholder text
        // instead.
        camp.SetLeaderName(new[] { "Lu", "" });
        camp.m_todayKill = 7;
        UICamp ui = UI.OpenUI<UICamp>(PanelShowStyle.CenterScaleBigNomal);
        Until(() => View(ui, "UICamp(Clone)/Count") != null);
        // Waiting for Count to exist is not enough: the labels are checked only after two more
        // frames, once the panel has filled them in.
        Frames(2);
        Assert.Equal(Helpers.Language(500002), Text(ui, "UICamp(Clone)/CampName"));
        Assert.Equal("Lu", Text(ui, "UICamp(Clone)/Names/Leader0"));
        Assert.Equal("暂无", Text(ui, "UICamp(Clone)/Names/Leader1"));
        Assert.Equal("7", Text(ui, "UICamp(Clone)/Count/todayKill"));
        Assert.True(View(ui, "UICamp(Clone)/Military/Icon0").activeSelf);
    }

    [Fact]
    public void KillTipsShowTheLatestAlert()
    {
        Start();
        // The saved CampKill switch is turned on before any alert arrives.
        SingleInstance<LocallySaveFile>.instance.CampKill = true;
        CampKillData kills = SingleInstance<CampKillData>.instance;
        Push("gs2c_chat_rescue", "{'map_data_id':1001,'x':3,'y':4,'name':'Ann','line_id':1,'kill_name':'Foe','triangle_index':0}");
        UICampKillTips ui = UI.GetUI<UICampKillTips>();
        Until(() => View(ui, "UICampKillTip(Clone)/Text") != null);
        Frames(2);
        // Comparing tuples checks the current alert's triangle index and the tip's text in one
        // assert. The expected text comes from CampKillData itself, not from a literal.
        Assert.Equal((0, kills.GetCurData().m_str), (kills.GetCurData().m_triangleIndex, Text(ui, "UICampKillTip(Clone)/Text")));
        Push("gs2c_chat_rescue", "{'map_data_id':1001,'x':5,'y':6,'name':'Ben','line_id':1,'kill_name':'Foe','triangle_index':1}");
        // There is no wait after the second push: the tip already shows the newer alert, with
        // triangle index 1, straight after Push returns.
        Assert.Equal((1, kills.GetCurData().m_str), (kills.GetCurData().m_triangleIndex, Text(ui, "UICampKillTip(Clone)/Text")));
        // Nothing more waits: closing closes the tip.
        UICamera.Notify(View(ui, "UICampKillTip(Clone)/Close"), "OnClick", null);
        Assert.False(ui.gameObject.activeSelf);
    }
}
