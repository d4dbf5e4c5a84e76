// Stands in for NGUI's UISprite: a widget showing a named sprite of an atlas (the name is kept).
using UnityEngine;

public class UISprite : UIBasicSprite
{
    [SerializeField] string mSpriteName;

    public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}
