namespace Scene
{
    /// <summary>
    /// Event hub of the scene (SceneEventEnum: scene change, joystick and skill control, camera shake,
    /// selected character...).
    /// </summary>
    public class SceneEventManager : UnityCommon.EventControler<SceneEventEnum>
    {
    }
}
