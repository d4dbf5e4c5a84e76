/*
 * Forwards drag and press events from this GameObject's NGUI listener to UIEventManager as
 * MainKingDrag and MainKingPress. CharacterKingPanel listens for these to run swipe navigation.
 * The handlers are added in Start and removed in OnDestroy using the same delegates, so removal
 * matches registration.
 */
using UnityEngine;
using SingleInstance;

public class CharacterKingIcon : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        UIEventListener.Get(gameObject).onDrag += ItemDragCallBackHandler;
        UIEventListener.Get(gameObject).onPress += ItemPressCallBackHandler;
    }

    void OnDestroy()
    {
        UIEventListener.Get(gameObject).onDrag -= ItemDragCallBackHandler;
        UIEventListener.Get(gameObject).onPress -= ItemPressCallBackHandler;
    }

    void ItemDragCallBackHandler(GameObject sender, Vector2 v)
    {
        SingleInstance<UIEventManager>.instance.OnEvent<GameObject, Vector2>(UIEventEnum.MainKingDrag, sender, v);
    }

    void ItemPressCallBackHandler(GameObject sender, bool b)
    {
        SingleInstance<UIEventManager>.instance.OnEvent<GameObject, bool>(UIEventEnum.MainKingPress, sender, b);
    }
}
