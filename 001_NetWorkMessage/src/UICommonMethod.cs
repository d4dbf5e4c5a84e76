using UnityEngine;

namespace UICommon
{
    /// <summary>
    /// Shared UI moves: a layer for a whole tree, and tweens started on a widget tree.
    /// </summary>
    public static class UICommonMethod
    {
        public static void SetLayer(GameObject go, int layer)
        {
            go.layer = layer;
            foreach (Transform child in go.transform)
                SetLayer(child.gameObject, layer);
        }

        /// <summary>
        /// Fades every widget under go to alpha over duration, keeping its colour.
        /// </summary>
        public static void TweenColorBegin(GameObject go, float duration, float alpha)
        {
            foreach (UIWidget widget in go.GetComponentsInChildren<UIWidget>())
            {
                Color c = widget.color;
                TweenColor.Begin(widget.gameObject, duration, new Color(c.r, c.g, c.b, alpha));
            }
        }

        public static void TweenAlphaBegin(GameObject go, float duration, float alpha)
        {
            TweenAlpha.Begin(go, duration, alpha);
        }

        public static void TweenScaleBegin(GameObject go, float duration, Vector3 scale, UITweener.Style style)
        {
            TweenScale.Begin(go, duration, scale).style = style;
        }

        public static void TweenRotationBegin(GameObject go, float duration, Vector3 euler, UITweener.Style style)
        {
            TweenRotation.Begin(go, duration, Quaternion.Euler(euler)).style = style;
        }
    }
}
