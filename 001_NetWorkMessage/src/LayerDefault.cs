/// <summary>
/// Layer numbers the code sets directly: 5 is the engine's built-in "UI" layer, 8 the first user
/// layer, taken by the characters.
/// </summary>
public static class LayerDefault
{
    public const int UILayer = 5;
    public const int CharacterLayer = 8;
}
