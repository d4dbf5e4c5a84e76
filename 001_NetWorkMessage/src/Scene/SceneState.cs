/*
 * Abstract base for scene states; adds nothing to IState<SceneStateData>.
 */
using UnityEngine;
using UnityCommon;

namespace Scene
{

    public abstract class SceneState : IState<SceneStateData>
    {

    }
}
