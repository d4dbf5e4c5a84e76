using SingleInstance;

namespace Scene
{
    /// <summary>
    /// The map is in: the loading panel closes, the main screen shows, and its mini map and map name
    /// are told the new map.
    /// </summary>
    public class ScenePlayState : SceneState, IState<SceneStateData>
    {
        public void Enter(SceneStateData data)
        {
            int map = SingleInstance<GameGlobalData>.instance.mapData.m_mapID;
            SingleInstance<GameGlobalData>.instance.mapData.m_isChangingMap = false;
            SceneHelper.s_loading = false;
            SceneHelper.EnterScene(data);
            SingleInstance<UIEventManager>.instance.OnEvent<int, string>(UIEventEnum.MinMapChange, map, SingleInstance<SceneGroup>.instance.Get(map));
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ShowMapName);
            if (data.m_loadingUI != null)
                data.m_loadingUI.close();
            data.m_loadingUI = null;
            SingleInstance<UIManager>.instance.OpenUI("UIMain", PanelShowStyle.Nomal);
        }
    }
}
