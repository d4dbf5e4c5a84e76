using System;

/// <summary>
/// Sprite names a widget switches between, set in the view and picked by index or by a sprite enum
/// whose values are indices into the list.
/// </summary>
[Serializable]
public class SpriteArray
{
    public string[] m_sprites = new string[0];

    public string this[int index]
    {
        get { return index >= 0 && index < m_sprites.Length ? m_sprites[index] : string.Empty; }
    }

    public string this[Enum value]
    {
        get { return this[Convert.ToInt32(value)]; }
    }
}
