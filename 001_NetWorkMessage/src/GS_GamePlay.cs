using UnityEngine;
using Scene;
using SingleInstance;

/// <summary>
/// Playing: heart beats go out, the scene state machine loads the map the game entered, and loads
/// again each time the server moves the player to another map.
/// </summary>
public class GS_GamePlay : GameState
{
    private SceneFSM m_sceneFSM;
    private int m_loadedMap = -1;
    private int m_loadedCopy = -1;

    public override GameStateEnum StateType
    {
        get { return GameStateEnum.Game_Play; }
    }

    public override void Enter(Game game)
    {
        base.Enter(game);
        m_sceneFSM = new SceneFSM();
        m_sceneFSM.m_data = new SceneStateData();
        m_sceneFSM.m_data.m_fsm = m_sceneFSM;
        SingleInstance<NetWorkEventMananger>.instance.AddEvent(NetWorkEventEnum.ChangeMap_MessageGet, MapChanged);
        // Heart beats run while playing (leaving the play ends them, NetworkHelper).
        MonoSingleInstanceDontDestroy<WinMain>.instance.StartSendHearttime();
        Load(ChangeMapTypeEnum.EnterGame);
    }

    public override void Execute(Game game)
    {
        m_sceneFSM.Update();
    }

    public override void Exit(Game game)
    {
        SingleInstance<NetWorkEventMananger>.instance.RemoveEvent(NetWorkEventEnum.ChangeMap_MessageGet, MapChanged);
        // Leaving the play ends hang-up, which a map change only pauses.
        if (SingleInstance<RoleAutoAction.AutoRealize>.instance.AutoFightState)
            SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(false);
        // The map is left as for a map change: its units, character and camera go with its scene,
        // and the main screen goes too (entering again builds a new one).
        SceneHelper.LeaveScene();
        SceneHelper.s_loading = false;
        Application.LoadLevelAsync(Define.EMPTYSCENE);
        SingleInstance<UIManager>.instance.DelUI<UIMain>();
        base.Exit(game);
    }

    // The server's map change answer: a map other than the loaded one is loaded, and the same map
    // again after a line change or for another copy on it (the tower's floors).
    void MapChanged()
    {
        if (SingleInstance<GameGlobalData>.instance.mapData.m_mapID != m_loadedMap || SingleInstance<GameGlobalData>.instance.mapData.m_copyMapConfigID != m_loadedCopy || SceneHelper.LineChanging)
            Load(SceneHelper.TakeChangeType());
    }

    void Load(ChangeMapTypeEnum type)
    {
        m_loadedMap = SingleInstance<GameGlobalData>.instance.mapData.m_mapID;
        m_loadedCopy = SingleInstance<GameGlobalData>.instance.mapData.m_copyMapConfigID;
        m_sceneFSM.m_data.m_changeMapType = type;
        m_sceneFSM.NextState(new SceneLoadState());
    }
}
