using System;

/// <summary>
/// The emoji of another provider that the filter lets through (filter(text, emoji) is true).
/// </summary>
public class FilterEmojiProvider : DefaultEmojiProvider
{
    DefaultEmojiProvider m_source;
    Func<string, BMSymbol, bool> m_filter;

    public FilterEmojiProvider(DefaultEmojiProvider source, Func<string, BMSymbol, bool> filter)
    {
        m_source = source;
        m_filter = filter;
    }

    public override BMSymbol MatchSymbol(string text, int offset)
    {
        BMSymbol symbol = m_source.MatchSymbol(text, offset);
        return symbol != null && m_filter(text, symbol) ? symbol : null;
    }
}
