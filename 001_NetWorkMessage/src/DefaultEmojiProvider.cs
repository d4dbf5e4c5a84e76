using System.Collections.Generic;

/// <summary>
/// The emoji a chat label draws: each code of the emoji table (Helpers.EmojiData, "#05") drawn as
/// its sprite ("B05").
/// </summary>
public class DefaultEmojiProvider
{
    public static readonly DefaultEmojiProvider instance = new DefaultEmojiProvider();

    /// <summary>
    /// The emoji whose code starts at offset in text, or null.
    /// </summary>
    public virtual BMSymbol MatchSymbol(string text, int offset)
    {
        foreach (KeyValuePair<string, string> kv in SingleInstance.SingleInstance<Helpers>.instance.EmojiData)
        {
            if (string.CompareOrdinal(text, offset, kv.Key, 0, kv.Key.Length) == 0)
            {
                BMSymbol symbol = new BMSymbol();
                symbol.sequence = kv.Key;
                symbol.spriteName = kv.Value;
                return symbol;
            }
        }
        return null;
    }
}
