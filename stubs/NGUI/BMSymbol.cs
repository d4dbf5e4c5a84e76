// Stands in for NGUI's BMSymbol: a character sequence (such as an emoji code) drawn as a sprite.
public class BMSymbol
{
    public string sequence;
    public string spriteName;
}
