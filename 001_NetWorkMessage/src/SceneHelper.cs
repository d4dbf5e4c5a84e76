using UnityEngine;
using SingleInstance;
using CommonEnum;
using Scene;
using ProtoNetWorkMessage;

/// <summary>
/// The map the player is on and how he moves to another. A server reply that moves the player
/// (portal, NPC, shoes, scroll, copy, activity map, line) names the way with ChangeSceneBy*; the
/// server's gs2c_change_map that follows makes the game load the new map (GS_GamePlay's scene
/// machine), and once its scene is in, EnterScene puts the main character where that way leads.
/// </summary>
public static class SceneHelper
{
    /// <summary>
    /// Kind of the map the player is on (MapDef.m_type).
    /// </summary>
    public static Map_Type s_currentMapType = Map_Type.None;

    /// <summary>
    /// A map's scene is loading (from the scene machine's load until the map is entered or the play left).
    /// </summary>
    public static bool s_loading = false;

    private static ChangeMapTypeEnum s_changeType = ChangeMapTypeEnum.ChangeMap;
    private static bool s_lineChanging = false;

    /// <summary>
    /// A line change is asked: the map loads again even though it is the same.
    /// </summary>
    public static bool LineChanging
    {
        get { return s_lineChanging; }
    }

    /// <summary>
    /// How the coming map change goes; the next change is a plain one again.
    /// </summary>
    public static ChangeMapTypeEnum TakeChangeType()
    {
        ChangeMapTypeEnum type = s_changeType;
        s_changeType = ChangeMapTypeEnum.ChangeMap;
        s_lineChanging = false;
        return type;
    }

    /// <summary>
    /// Asks the server for the line Helpers.NextLines (set by the caller right after this call).
    /// </summary>
    public static void ChangeSceneByLine()
    {
        s_changeType = ChangeMapTypeEnum.Line;
        s_lineChanging = true;
        SingleInstance<TimeTaskManager>.instance.AddTask((o) =>
        {
            c2gs_change_line msg = new c2gs_change_line();
            msg.line_id = SingleInstance<Helpers>.instance.NextLines;
            SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_change_line);
        }, 0f);
    }

    public static void ChangeSceneByPort()
    {
        s_changeType = ChangeMapTypeEnum.Port;
    }

    public static void ChangeSceneByEnterNpc()
    {
        s_changeType = ChangeMapTypeEnum.Npc;
    }

    public static void ChangeSceneByShoes()
    {
        s_changeType = ChangeMapTypeEnum.Shoes;
    }

    public static void ChangeSceneByReel()
    {
        s_changeType = ChangeMapTypeEnum.Reel;
    }

    public static void ChangeSceneByEnterCopyMap()
    {
        s_changeType = ChangeMapTypeEnum.EnterCopy;
    }

    public static void ChangeSceneByLeaveCopy()
    {
        s_changeType = ChangeMapTypeEnum.LeaveCopy;
    }

    public static void ChangeSceneByEnterActivityMap()
    {
        s_changeType = ChangeMapTypeEnum.EnterActivityMap;
    }

    /// <summary>
    /// The old map is left: automatic actions pause and scene users are told.
    /// </summary>
    public static void LeaveScene()
    {
        SingleInstance<RoleAutoAction.AutoRealize>.instance.Work = false;
        SingleInstance<SceneEventManager>.instance.OnEvent(SceneEventEnum.SceneChange);
        // The old map's copy panels and target go with it (a panel never opened is not made to close).
        if (SingleInstance<UIManager>.instance.GetUI<UICopyInfoFace>() != null)
            SingleInstance<UIManager>.instance.CloseUI<UICopyInfoFace>();
        if (SingleInstance<UIManager>.instance.GetUI<UIcopyFairyland>() != null)
            SingleInstance<UIManager>.instance.CloseUI<UIcopyFairyland>();
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.CloseTarget);
    }

    /// <summary>
    /// The new map's copy panels: a copy's goals and info face (guild copy and arena too), the
    /// dreamland's panel, a special copy's goals; then the main screen's target for the map kind.
    /// </summary>
    static void OpenCopyPanels(int mapID)
    {
        switch (s_currentMapType)
        {
            case Map_Type.Copy_Map:
                SingleInstance<CopyMapManager>.instance.InitCurCopyMap(mapID);
                SingleInstance<UIManager>.instance.OpenUI<UICopyInfoFace>();
                break;
            case Map_Type.Guild_Copy_Map:
            case Map_Type.FightLand:
                SingleInstance<UIManager>.instance.OpenUI<UICopyInfoFace>();
                break;
            case Map_Type.Dreamland_Map:
                SingleInstance<UIManager>.instance.OpenUI<UIcopyFairyland>();
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.CopyMap_fairylandInit);
                break;
            case Map_Type.SpecialCopy:
                SingleInstance<SpecialCopyData>.instance.SetSpecialCopyData(mapID);
                break;
        }
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.OpenTarget);
    }

    /// <summary>
    /// The new map's scene is in (the old map's units went with the old scene): the main character
    /// stands where the change leads (a portal's far end, else the position the server gave) with
    /// the camera behind it, and a route through portals goes on.
    /// </summary>
    public static void EnterScene(SceneStateData data)
    {
        GameGlobalData global = SingleInstance<GameGlobalData>.instance;
        MapData map = global.mapData;
        MapDef def = SingleInstance<MapDefManager>.instance.GetDataByID(map.m_mapID);
        s_currentMapType = def == null ? Map_Type.None : (Map_Type)def.m_type;
        MonoSingleInstanceDontDestroy<SceneInfo>.instance.Init(map.m_mapID);

        SingleInstance<CharacterManager>.instance.ClearScene();
        SingleInstance<MonsterManager>.instance.Clear();
        SingleInstance<PlayerManager>.instance.Clear();
        SingleInstance<NpcManager>.instance.Clear();
        SingleInstance<PetManager>.instance.Clear();
        SingleInstance<DropItemManager>.instance.Clear();
        SingleInstance<TrapManager>.instance.Clear();

        Vector3 pos = data.m_changeMapType == ChangeMapTypeEnum.Port ? map.m_nextPos : global.playerData.m_info.m_pos;
        pos = MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(pos.x, pos.z);
        // The role stands there now (a line change that follows keeps it there).
        global.playerData.m_info.m_pos = pos;
        GameObject go = new GameObject("MainCharacter");
        data.m_mainCharacter = go.AddComponent<MainCharacter>();
        MainCharacterController control = go.AddComponent<MainCharacterController>();
        data.m_mainCharacter.m_control = control;
        control.Init(global.playerData.m_info, pos);
        SingleInstance<CharacterManager>.instance.AddMainCharacter(control);
        // The map's target-switch settings (its Change_target row) for the focus button.
        SingleInstance<FocusManager>.instance.Check(map.m_mapID);

        data.m_camera = new GameObject("SceneCamera").AddComponent<CameraFollow>();
        data.m_camera.gameObject.AddComponent<Camera>();
        data.m_camera.m_target = go.transform;

        RoleAutoAction.AutoRealize auto = SingleInstance<RoleAutoAction.AutoRealize>.instance;
        auto.Work = true;
        if (auto.FindMapState)
        {
            auto.FindNextWay();
        }
        // What the server sent while the scene loaded is taken on the new map before its panels
        // show (the dreamland's time sent with its map change).
        SingleInstance<MapServer>.instance.Update();
        OpenCopyPanels(map.m_mapID);
    }
}
