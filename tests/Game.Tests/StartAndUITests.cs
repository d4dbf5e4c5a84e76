using System;
using SingleInstance;
using UnityEngine;
using Xunit;

// The engine stand-in is one global scene, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartAndUITests
{
    static UIManager UI { get { return SingleInstance<UIManager>.instance; } }

    // A fresh scene and fresh game-wide managers, then the start scene as the player loads it. The
    // login state connects to the login server: the test goes on once that has succeeded or failed
    // (no server: the hint about it is closed again).
    static void Start()
    {
        EngineHost.Reset();
        UI.Destroy();
        SingleInstance<GlobalServer>.instance.Close();
        StartScene.Load();
        Frames(10);
        for (int i = 0; i < 500 && !SingleInstance<GlobalServer>.instance.isConnected && UI.GetUI<UICommonHint>() == null; i++)
        {
            System.Threading.Thread.Sleep(10);
            Frames(1);
        }
        if (UI.GetUI<UICommonHint>() != null)
            UI.CloseUI<UICommonHint>();
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
            EngineHost.Frame();
    }

    static GameObject View(Component panel, string path)
    {
        Transform t = panel.transform.Find(path);
        return t != null ? t.gameObject : null;
    }

    [Fact]
    public void StartReachesLoginWithTheLoginPanelOpen()
    {
        Start();
        Assert.Equal(GameStateEnum.Login, SingleInstance<GameStateMachine>.instance.CurrentState);
        UIRegister login = UI.GetUI<UIRegister>();
        Assert.NotNull(login);
        Assert.True(login.gameObject.activeInHierarchy);
        Assert.Equal("Anchor(Center)", login.transform.parent.name);
        Assert.NotNull(View(login, "UIRegister(Clone)/Btn_Register"));
    }

    [Fact]
    public void OpenCloseAndStateStack()
    {
        Start();
        UIRegister login = UI.GetUI<UIRegister>();
        UICommonProgress progress = UI.OpenUI<UICommonProgress>();
        Frames(5);
        Assert.True(progress.gameObject.activeSelf);

        UI.PushState();
        UI.CloseUI<UIRegister>();
        UI.CloseUI<UICommonProgress>();
        Assert.False(login.gameObject.activeSelf);
        Assert.False(progress.gameObject.activeSelf);
        Assert.Equal(1, UI.GetStateLength());

        UI.RevertState();
        Assert.True(login.gameObject.activeSelf);
        Assert.True(progress.gameObject.activeSelf);
        Assert.Equal(0, UI.GetStateLength());
        // A revert with nothing pushed leaves everything as it is.
        UI.RevertState();
        Assert.True(login.gameObject.activeSelf);
    }

    [Fact]
    public void ClosingAPanelBringsBackItsReturnTarget()
    {
        Start();
        UIRegister login = UI.GetUI<UIRegister>();
        UICommonProgress progress = UI.OpenUI<UICommonProgress>();
        UI.CloseUI<UIRegister>();
        // Closing the progress panel shows the login panel again, once.
        UI.PushRelevan<UICommonProgress, UIRegister>();
        UI.CloseUI<UICommonProgress>();
        Assert.True(login.gameObject.activeSelf);
        Assert.True(login.IsShow);

        UI.CloseUI<UIRegister>();
        UI.OpenUI<UICommonProgress>();
        UI.CloseUI<UICommonProgress>();
        Assert.False(login.gameObject.activeSelf);

        // Registered again, the relation is replaced; a close with the scale animation brings the
        // target back too.
        UI.OpenUI<UICommonProgress>();
        UI.PushRelevan<UICommonProgress, UIRegister>();
        UI.PushRelevan<UICommonProgress, UIRegister>();
        UI.CloseUI<UICommonProgress>(PanelShowStyle.CenterScaleBigNomal);
        Frames(30);
        Assert.True(login.gameObject.activeSelf);
    }

    [Fact]
    public void HintDialogShowsItsTextAndButtonsRunTheirCallbacks()
    {
        Start();
        string pressed = string.Empty;
        UICommonHint hint = UI.OpenUI<UICommonHint>();
        hint.SetHint(HintType.TwoBtn, "Sure?", "No", () => pressed += "L", "Yes", () => pressed += "R");
        Frames(5);

        Assert.Equal("Sure?", View(hint, "UICommonHint(Clone)/Text").GetComponent<UILabel>().text);
        Assert.Equal("Yes", View(hint, "UICommonHint(Clone)/Right/Label").GetComponent<UILabel>().text);
        Assert.False(View(hint, "UICommonHint(Clone)/Center").activeSelf);
        UICamera.Notify(View(hint, "UICommonHint(Clone)/Left"), "OnClick", null);
        UICamera.Notify(View(hint, "UICommonHint(Clone)/Right"), "OnClick", null);
        Assert.Equal("LR", pressed);
    }

    [Fact]
    public void UnknownPanelNameGivesNull()
    {
        Start();
        Assert.Null(UI.OpenUI("NoSuchPanel"));
        Assert.Null(UnityCommon.GameUnitCreater.CreateGameUnit("NoSuchPanel"));
    }
}
