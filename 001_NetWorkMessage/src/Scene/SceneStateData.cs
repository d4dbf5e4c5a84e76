/*
 * Shared context handed to scene states: loading UI, main character, state machine, camera, map
 * data and map change type.
 */
using Scene;
namespace Scene
{

    public class SceneStateData
    {
        public UILoading m_loadingUI;
        public MainCharacter m_mainCharacter;
        public SceneFSM m_fsm;
        public bool m_operationOver;
        public CameraFollow m_camera;
        public XmlConfigMap m_mapData;
        public ChangeMapTypeEnum m_changeMapType;
    }
}
