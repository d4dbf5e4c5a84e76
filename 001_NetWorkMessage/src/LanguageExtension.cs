/// <summary>
/// Text of a language id written on the id itself: def.m_nameID.Language().
/// </summary>
public static class LanguageExtension
{
    public static string Language(this int id)
    {
        return Helpers.Language(id);
    }
}
