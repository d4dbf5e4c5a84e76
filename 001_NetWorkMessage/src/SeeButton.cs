/*
 * Shows a single sprite only while player meshes are hidden, applying the stored flag at Start and
 * again on every ShowPlayerMesh event until destroyed.
 */
using Scene;
using SingleInstance;
using UnityEngine;

public class SeeButton : MonoBehaviour {

    [SerializeField]
    private UISprite m_spr;

	void Start ()
    {
        SingleInstance<SceneEventManager>.instance.AddEvent<bool>(SceneEventEnum.ShowPlayerMesh, See);

        See(SingleInstance<GameGlobalData>.instance.m_isShowPlayerMesh);
    }

    void OnDestroy()
    {
        SingleInstance<SceneEventManager>.instance.RemoveEvent<bool>(SceneEventEnum.ShowPlayerMesh, See);
    }

    /// <summary>
    /// Each call also raises ShowPlayerTypeChange before updating the sprite.
    /// </summary>
    private void See(bool b)
    {
        SingleInstance<SceneEventManager>.instance.OnEvent(SceneEventEnum.ShowPlayerTypeChange);

        if (m_spr != null)
        {
            m_spr.gameObject.SetActive(!b);
        }
    }
}
