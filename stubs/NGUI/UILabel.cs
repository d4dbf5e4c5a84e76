// Stands in for NGUI's UILabel: a widget holding text, font size and effect/gradient colors (nothing is drawn).
using UnityEngine;

public class UILabel : UIWidget
{
    [SerializeField] string mText = "";
    [SerializeField] int mFontSize = 16;
    [SerializeField] Color mEffectColor = Color.black;
    [SerializeField] bool mEncoding = true;
    public Color gradientTop = Color.white;
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);

    /// <summary>Not in NGUI: the project's emoji extension; it only keeps these. The provider is
    /// typed object because its class (FilterEmojiProvider/DefaultEmojiProvider) is the game's own.</summary>
    public object emojiProvider;
    public bool useEmojis = true;

    public string text { get { return mText; } set { mText = value ?? ""; } }
    public int fontSize { get { return mFontSize; } set { mFontSize = value; } }
    public Color effectColor { get { return mEffectColor; } set { mEffectColor = value; } }
    public bool supportEncoding { get { return mEncoding; } set { mEncoding = value; } }

    /// <summary>
    /// The [url=...] link under a world position. With no glyph layout, the text is taken as one
    /// line of equal-width characters spread over the label's width.
    /// </summary>
    public string GetUrlAtPosition(Vector3 worldPos)
    {
        string visible = NGUIText.StripSymbols(mText);
        if (visible.Length == 0) return null;
        float local = worldPos.x - transform.position.x;
        float fromLeft = local / Mathf.Max(1f, transform.lossyScale.x) + pivotOffset.x * mWidth;
        int index = Mathf.Clamp(Mathf.FloorToInt(fromLeft / Mathf.Max(1, mWidth) * visible.Length), 0, visible.Length - 1);
        return NGUIText.GetUrlAtVisibleIndex(mText, index);
    }
}
