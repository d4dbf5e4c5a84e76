using UnityEngine;
using SingleInstance;

namespace Scene
{
    /// <summary>
    /// Loads the scene of the map the game is on (GameGlobalData.mapData.m_mapID, the scene of its
    /// SceneGroup) and its map config, with the loading panel showing the progress; when both the scene and the
    /// panel's bar are done the map is played.
    /// </summary>
    public class SceneLoadState : SceneState, IState<SceneStateData>
    {
        public void Enter(SceneStateData data)
        {
            data.m_operationOver = false;
            data.m_loadingUI = SingleInstance<UIManager>.instance.GetUI<UILoading>();
            if (data.m_loadingUI == null)
                data.m_loadingUI = SingleInstance<UIManager>.instance.OpenUI<UILoading>(PanelShowStyle.Nomal);

            MapData map = SingleInstance<GameGlobalData>.instance.mapData;
            map.m_isChangingMap = true;
            SceneHelper.s_loading = true;
            SceneHelper.LeaveScene();
            data.m_mapData = CacheScene.Get(map.m_mapID);
            map.m_mapData = data.m_mapData;
            MonoSingleInstanceDontDestroy<SceneLoader>.instance.LoadScene(SingleInstance<SceneGroup>.instance.Get(map.m_mapID), () => data.m_operationOver = true);
        }

        public void Execute(SceneStateData data)
        {
            // The bar stands at half while the scene loads and fills when it is in; the panel says
            // when its bar is full.
            data.m_loadingUI.SetPer(data.m_operationOver ? 1f : 0.5f);
            if (data.m_operationOver && SingleInstance<LoadingData>.instance.isLoadingComplete == 1)
                data.m_fsm.NextState(new ScenePlayState());
        }
    }
}
