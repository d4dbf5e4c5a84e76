// Stands in for NGUI's UIBasicSprite: the shared part of sprites and textures (fill amount).
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
    [SerializeField] protected float mFillAmount = 1.0f;

    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}
