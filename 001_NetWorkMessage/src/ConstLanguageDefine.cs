namespace SingleInstance
{
    /// <summary>
    /// Language ids by name; each constant's number is its id.
    /// </summary>
    public static class ConstLanguageDefine
    {
        public const int const_language_902301 = 902301;
    }
}
