/*
 * Enables an Animator when its configured scene event fires, and lets a UI event switch it on or
 * off. The handlers subscribed in Start are removed in OnDestroy.
 */
using SingleInstance;
using Scene;
using UnityEngine;

public class SceneEventReceiver : MonoBehaviour
{
    public SceneEventEnum m_enum;
    public Animator m_animator;

	void Start ()
    {
        SingleInstance<SceneEventManager>.instance.AddEvent(m_enum, OnEvent);
        SingleInstance<UIEventManager>.instance.AddEvent<bool>(UIEventEnum.AnimatorEnabled, AnimatorEnabled);
	}

    void OnDestroy()
    {
        SingleInstance<SceneEventManager>.instance.RemoveEvent(m_enum, OnEvent);
        SingleInstance<UIEventManager>.instance.RemoveEvent<bool>(UIEventEnum.AnimatorEnabled, AnimatorEnabled);
    }

    void OnEvent()
    {
        m_animator.enabled = true;
    }

    void AnimatorEnabled(bool enabled)
    {
        m_animator.enabled = enabled;
    }
}
