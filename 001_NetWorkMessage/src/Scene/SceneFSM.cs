/*
 * Names the FSMMachine specialised to SceneStateData and SceneState; adds no members.
 */
using UnityEngine;
using UnityCommon;

namespace Scene
{

    public class SceneFSM : FSMMachine<SceneStateData, SceneState>
    {
    }
}
