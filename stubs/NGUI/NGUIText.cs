// Stands in for NGUI's NGUIText: the text helpers the game calls (encoding symbols such as [ff0000], [-], [url=...]).
using System.Text;

public static class NGUIText
{
    /// <summary>Returns the text with every encoding symbol removed.</summary>
    public static string StripSymbols(string text)
    {
        if (text == null) return null;
        StringBuilder sb = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length;)
        {
            if (ParseSymbol(text, ref i)) continue;
            sb.Append(text[i++]);
        }
        return sb.ToString();
    }

    /// <summary>If an encoding symbol starts at index, moves index past it and returns true.</summary>
    public static bool ParseSymbol(string text, ref int index)
    {
        if (text[index] != '[') return false;
        int close = text.IndexOf(']', index + 1);
        if (close < 0) return false;
        string tag = text.Substring(index + 1, close - index - 1);
        switch (tag)
        {
            case "-": case "b": case "/b": case "i": case "/i": case "u": case "/u": case "s": case "/s":
            case "sub": case "/sub": case "sup": case "/sup": case "c": case "/c": case "/url":
                index = close + 1;
                return true;
        }
        if (tag.StartsWith("url="))
        {
            index = close + 1;
            return true;
        }
        if ((tag.Length == 2 || tag.Length == 6 || tag.Length == 8) && IsHex(tag))
        {
            index = close + 1;
            return true;
        }
        return false;
    }

    /// <summary>The url of the [url=...] span holding the visible (symbol-free) character at index.</summary>
    public static string GetUrlAtVisibleIndex(string text, int visibleIndex)
    {
        string url = null;
        int visible = 0;
        for (int i = 0; i < text.Length;)
        {
            int start = i;
            if (ParseSymbol(text, ref i))
            {
                string tag = text.Substring(start + 1, i - start - 2);
                if (tag.StartsWith("url=")) url = tag.Substring(4);
                else if (tag == "/url") url = null;
                continue;
            }
            if (visible++ == visibleIndex) return url;
            ++i;
        }
        return null;
    }

    static bool IsHex(string s)
    {
        foreach (char c in s)
            if (!((c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F'))) return false;
        return true;
    }
}
