/*
 * Persistent input singleton with an empty per-frame update; its destroy hook calls
 * DontDestroyOnLoad on its GameObject again.
 */
using UnityEngine;
using GameSpace;
using SingleInstance;

public sealed class InputManager : MonoSingleInstanceDontDestroy<InputManager>
{

    #region 游戏销毁
    public override void GameDestroy()
    {
        DontDestroyOnLoad(gameObject);
    }
    #endregion

    #region 游戏更新
    public override void GameUpdate()
    {

    }
    #endregion
}
