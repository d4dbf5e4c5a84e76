/*
 * Persistent root behaviour that creates the Game object, forwards Update and FixedUpdate to it,
 * and keeps a client-side server time. ServerTime adds the local milliseconds elapsed since the
 * last set to the stored server value. On focus changes it can resend the death state, and on quit
 * it tears down the game and notifies the SDK manager. StartSendHearttime schedules a repeating
 * heartbeat that sends a time-stamped packet to the map server and pings NetworkCheck until
 * EndSendHearttime cancels it.
 */
using UnityEngine;
using UnityCommon.ResLoader;
using UnityCommon.DebugTools;
using GameSpace;
using ProtoMessage;
using ProtoNetWorkMessage;
using SingleInstance;

public class WinMain : MonoSingleInstanceDontDestroy<WinMain>
{

    private Game m_game;

    //游戏是否被遮盖
    private bool m_focus = false;
    private bool m_pause = false;

    private const int NormalWidth = 1920;
    private const int NormalHeight = 1080;

    float screenScale = -1;//按高度缩放
    public float ScreenScale
    {
        get
        {
            // Computed on first read and then cached: a 720-pixel-high screen gives 720 / 1080 ≈
            // 0.667, and later resolution changes are not picked up.
            if (screenScale < 0)
                screenScale = 1f * Screen.height / NormalHeight;
            return screenScale;
        }
    }

    private DebugWindows m_debugWindow = null;

    private System.DateTime m_pauseTime;

    private bool m_isAppStarting = false;

    private bool enableLookAtMap;

    long m_Servertime;
    long m_LoginStartTime;
    public long ServerTime
    {
        get
        {
            // Ticks / 10000 is milliseconds; for example, a value set to 1,000,000 and read 2,500
            // ms later returns 1,002,500.
            return m_Servertime + (System.DateTime.Now.Ticks / 10000 - m_LoginStartTime);
        }
        set
        {
            m_Servertime = value;
            m_LoginStartTime = System.DateTime.Now.Ticks / 10000;
        }
    }

    long m_KingServertime;

    public long KingServerTime
    {
        get { return m_KingServertime; }

        set { m_KingServertime = value; }
    }

    public long DelayServerTime
    {
        get
        {
            return m_Servertime + (System.DateTime.Now.Ticks / 10000 - m_LoginStartTime) - GameDefaultSet.s_delayTime;
        }
    }

   
    void Start()
    {
        m_game = new Game();
        m_game.Init();

        //屏幕不灭
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        DontDestroyOnLoad(this);

        m_focus = false;
        m_pause = false;

        

        m_isAppStarting = true;

        MonoSingleInstance<LocationCity>.GetInstance();

        DebugHelper.m_debug = false;
        DebugHelper.m_showInWindow = false;
        ResourceSystem.s_InitSteam = true;


        DebugHelper.m_debug = false;
    }

    void Update()
    {
        if (m_game != null)
            m_game.Update();

        // Forces a full collection once every 9000 frames, about every 150 seconds at 60 fps.
        if (Time.frameCount % 9000 == 0)
            System.GC.Collect();
    }

    void FixedUpdate()
    {
        m_game.FixedUpdate();
    }

    public void BeginTweenAction(GameObject obj)
    {
        // Replaces any existing Game with a fresh, initialized one before destroying the given
        // object.
        m_game = new Game();
        m_game.Init();
        Destroy(obj);
    }

    
    void OnDestroy()
    {
        Resources.UnloadUnusedAssets();
    }

    void OnGUI()
    {
      

    }

    private void ProgressGet(bool b)
    {
    }

    void OnApplicationPause()
    {
        if (!m_isAppStarting)
            return;
    }

    void OnApplicationFocus()
    {
        if (!m_isAppStarting)
            return;

        // The handler takes no focus argument, so it flips m_focus on each call; starting from
        // false, the second call and every other call after it take the branch below.
        m_focus = !m_focus;       
        if (!m_pause && !m_focus)
        {//暂停游戏

            //加入对死亡状态下玩家无任何操作的处理
            if (Helpers.instance.IsApptionDead)
            {
                CharacterState<CharacterStateType, MainCharacterController> currentState = MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_fsmMachine.GetState();
                // The death state is sent only when the flag is set and the controller is actually
                // in DEAD_STATE; the flag is cleared either way.
                if (currentState.KindOf(CharacterStateType.DEAD_STATE))
                {
                    MainCharacterDeadState state = currentState as MainCharacterDeadState;
                    state.Send();
                }
                Helpers.instance.IsApptionDead = false;
            }
        }

    }

    void OnApplicationQuit()
    {
        Resources.UnloadUnusedAssets();
        if (m_game != null)
        {
            m_game.GameDestroy();
        }
		MonoSingleInstanceDontDestroy<AllSDKManager>.instance.ProtectSessionTracking ();
    }


    public bool m_isSendHeart = false;

    public void StartSendHearttime()
    {
        if (!m_isSendHeart)
        {
            // The method is named by string and runs first after 0.1 s, then every 10 s; the
            // m_isSendHeart guard keeps a second start from scheduling it twice.
            InvokeRepeating("SendHeartBast",.1f, 10f);
            m_isSendHeart = true;

            MonoSingleInstanceDontDestroy<NetworkCheck>.instance.OpenHeartbeat();
        }
    }

    public void EndSendHearttime()
    {
        CancelInvoke("SendHeartBast");
        m_isSendHeart = false;

        MonoSingleInstanceDontDestroy<NetworkCheck>.instance.CloseHeartbeat();
    }

    void SendHeartBast()
    {
        if (m_isSendHeart)
        {
            SendHeart();
            MonoSingleInstanceDontDestroy<NetworkCheck>.instance.SendHeartbeat();
        }
    }

    public long PingValue = 0;
    public long GamePing = 0;

    /// <summary>
    /// Sends the heart.
    /// </summary>
    public void SendHeart()
    {
        c2gs_heart_beat info = new c2gs_heart_beat();
        // Server milliseconds divided by 1000 give whole seconds, and PingValue keeps the same
        // send time.
        info.servertime = ServerTime / 1000;
        PingValue = ServerTime / 1000;
        MapServer.instance.Send(info, GameCode.cmd_c2gs_heart_beat);
    }

   
}
