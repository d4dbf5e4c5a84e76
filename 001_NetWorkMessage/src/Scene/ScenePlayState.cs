using SingleInstance;

namespace Scene
{
    /// <summary>
    /// The map is in: the loading panel closes and the main screen shows.
    /// </summary>
    public class ScenePlayState : SceneState, IState<SceneStateData>
    {
        public void Enter(SceneStateData data)
        {
            SingleInstance<GameGlobalData>.instance.mapData.m_isChangingMap = false;
            SceneHelper.EnterScene(data);
            if (data.m_loadingUI != null)
                data.m_loadingUI.close();
            data.m_loadingUI = null;
            SingleInstance<UIManager>.instance.OpenUI("UIMain", PanelShowStyle.Nomal);
        }
    }
}
