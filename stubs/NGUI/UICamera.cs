// Stands in for NGUI's UICamera: the UI event source. Nothing is raycast here; a host delivers events with Notify.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    /// <summary>One touch (or the mouse): where it is on the screen and how far it last moved.</summary>
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 delta;
    }

    public static List<UICamera> list = new List<UICamera>();
    public static MouseOrTouch currentTouch;
    public static RaycastHit lastHit;

    static int mNotifying = 0;

    /// <summary>The first enabled UI camera.</summary>
    public static UICamera eventHandler
    {
        get
        {
            foreach (UICamera cam in list)
                if (cam != null && cam.enabled && cam.gameObject.activeInHierarchy) return cam;
            return null;
        }
    }

    /// <summary>The Camera of the event handler.</summary>
    public static Camera mainCamera
    {
        get
        {
            UICamera handler = eventHandler;
            return handler != null ? handler.GetComponent<Camera>() : null;
        }
    }

    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }

    /// <summary>
    /// Sends an event message (OnClick, OnPress, OnDrag...) to every component of an active object,
    /// as NGUI does for each touch event; objects need not handle it.
    /// </summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (mNotifying > 10 || !NGUITools.GetActive(go)) return;
        ++mNotifying;
        try { go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver); }
        finally { --mNotifying; }
    }
}
