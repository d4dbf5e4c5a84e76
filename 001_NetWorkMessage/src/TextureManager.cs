/// <summary>
/// Puts a sprite, named by its table entry, on an icon widget.
/// </summary>
public class TextureManager : SingleInstance<TextureManager>
{
    public void ChangeSpriteByName(UISprite sprite, string spriteName)
    {
        if (sprite == null)
            return;
        sprite.spriteName = spriteName;
    }
}
